namespace NordeRix
{
    partial class accountMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(accountMenu));
            this.accountListView = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.addNewAccount = new System.Windows.Forms.Button();
            this.editAccount = new System.Windows.Forms.Button();
            this.deleteAccount = new System.Windows.Forms.Button();
            this.accountMenuSearchButton = new System.Windows.Forms.Button();
            this.accountMenuSearch = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // accountListView
            // 
            this.accountListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader7});
            this.accountListView.FullRowSelect = true;
            this.accountListView.GridLines = true;
            this.accountListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.accountListView.HideSelection = false;
            this.accountListView.Location = new System.Drawing.Point(12, 48);
            this.accountListView.MultiSelect = false;
            this.accountListView.Name = "accountListView";
            this.accountListView.Size = new System.Drawing.Size(642, 249);
            this.accountListView.TabIndex = 0;
            this.accountListView.UseCompatibleStateImageBehavior = false;
            this.accountListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "ID#";
            this.columnHeader6.Width = 30;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Cari Kodu";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Firma";
            this.columnHeader2.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Yetkilli";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Telefon (Sabit)";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Telefon (Mobil)";
            this.columnHeader5.Width = 90;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Ekleyen";
            this.columnHeader7.Width = 50;
            // 
            // addNewAccount
            // 
            this.addNewAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.addNewAccount.Image = global::NordeRix.Properties.Resources.iconmonstr_add_file_2_icon_16;
            this.addNewAccount.Location = new System.Drawing.Point(12, 12);
            this.addNewAccount.Name = "addNewAccount";
            this.addNewAccount.Size = new System.Drawing.Size(129, 30);
            this.addNewAccount.TabIndex = 1;
            this.addNewAccount.Text = "Yeni Cari Ekle";
            this.addNewAccount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.addNewAccount.UseVisualStyleBackColor = true;
            this.addNewAccount.Click += new System.EventHandler(this.accountAddNew_Click);
            // 
            // editAccount
            // 
            this.editAccount.Enabled = false;
            this.editAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.editAccount.Image = global::NordeRix.Properties.Resources.iconmonstr_edit_6_icon_16;
            this.editAccount.Location = new System.Drawing.Point(147, 12);
            this.editAccount.Name = "editAccount";
            this.editAccount.Size = new System.Drawing.Size(91, 30);
            this.editAccount.TabIndex = 2;
            this.editAccount.Text = "Düzenle";
            this.editAccount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.editAccount.UseVisualStyleBackColor = true;
            this.editAccount.Click += new System.EventHandler(this.accountEdit_Click);
            // 
            // deleteAccount
            // 
            this.deleteAccount.Enabled = false;
            this.deleteAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.deleteAccount.Image = global::NordeRix.Properties.Resources.iconmonstr_x_mark_icon_16;
            this.deleteAccount.Location = new System.Drawing.Point(244, 12);
            this.deleteAccount.Name = "deleteAccount";
            this.deleteAccount.Size = new System.Drawing.Size(52, 30);
            this.deleteAccount.TabIndex = 3;
            this.deleteAccount.Text = "Sil";
            this.deleteAccount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.deleteAccount.UseVisualStyleBackColor = true;
            this.deleteAccount.Click += new System.EventHandler(this.deleteAccount_Click);
            // 
            // accountMenuSearchButton
            // 
            this.accountMenuSearchButton.Image = global::NordeRix.Properties.Resources.iconmonstr_magnifier_3_icon_16;
            this.accountMenuSearchButton.Location = new System.Drawing.Point(598, 12);
            this.accountMenuSearchButton.Name = "accountMenuSearchButton";
            this.accountMenuSearchButton.Size = new System.Drawing.Size(56, 30);
            this.accountMenuSearchButton.TabIndex = 4;
            this.accountMenuSearchButton.Text = "Ara";
            this.accountMenuSearchButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.accountMenuSearchButton.UseVisualStyleBackColor = true;
            this.accountMenuSearchButton.Click += new System.EventHandler(this.accountMenuSearchButton_Click);
            // 
            // accountMenuSearch
            // 
            this.accountMenuSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.accountMenuSearch.Location = new System.Drawing.Point(302, 14);
            this.accountMenuSearch.Name = "accountMenuSearch";
            this.accountMenuSearch.Size = new System.Drawing.Size(290, 26);
            this.accountMenuSearch.TabIndex = 5;
            // 
            // accountMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(668, 311);
            this.Controls.Add(this.accountMenuSearch);
            this.Controls.Add(this.accountMenuSearchButton);
            this.Controls.Add(this.deleteAccount);
            this.Controls.Add(this.editAccount);
            this.Controls.Add(this.addNewAccount);
            this.Controls.Add(this.accountListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "accountMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cari Menü";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView accountListView;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button addNewAccount;
        private System.Windows.Forms.Button editAccount;
        private System.Windows.Forms.Button deleteAccount;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button accountMenuSearchButton;
        private System.Windows.Forms.TextBox accountMenuSearch;
        private System.Windows.Forms.ColumnHeader columnHeader7;
    }
}
