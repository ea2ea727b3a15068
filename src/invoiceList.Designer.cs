namespace NordeRix
{
    partial class invoiceList
    {
        /// <summary>
        /// Designer tarafından kullanılan gerekli değişken.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView invoiceListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button invoiceListSelectButton;
        private System.Windows.Forms.ColumnHeader columnHeader6;

        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde yanlış.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Tasarımcı desteği için gerekli metot - bu metodun 
        /// içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(invoiceList));
            this.invoiceListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.invoiceListSelectButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // invoiceListView
            // 
            this.invoiceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader6,
            this.columnHeader5});
            this.invoiceListView.FullRowSelect = true;
            this.invoiceListView.GridLines = true;
            this.invoiceListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.invoiceListView.HideSelection = false;
            this.invoiceListView.Location = new System.Drawing.Point(13, 13);
            this.invoiceListView.MultiSelect = false;
            this.invoiceListView.Name = "invoiceListView";
            this.invoiceListView.Size = new System.Drawing.Size(716, 283);
            this.invoiceListView.TabIndex = 0;
            this.invoiceListView.UseCompatibleStateImageBehavior = false;
            this.invoiceListView.View = System.Windows.Forms.View.Details;
            this.invoiceListView.DoubleClick += new System.EventHandler(this.loadListViewCell_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "#ID";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Evrak No";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Cari";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Evrak Tarihi";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Ekleme Tarihi";
            this.columnHeader6.Width = 120;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Tutar";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 120;
            // 
            // invoiceListSelectButton
            // 
            this.invoiceListSelectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.invoiceListSelectButton.Image = global::NordeRix.Properties.Resources.iconmonstr_check_mark_10_icon_16;
            this.invoiceListSelectButton.Location = new System.Drawing.Point(657, 302);
            this.invoiceListSelectButton.Name = "invoiceListSelectButton";
            this.invoiceListSelectButton.Size = new System.Drawing.Size(72, 30);
            this.invoiceListSelectButton.TabIndex = 1;
            this.invoiceListSelectButton.Text = "Seç";
            this.invoiceListSelectButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.invoiceListSelectButton.UseVisualStyleBackColor = true;
            this.invoiceListSelectButton.Click += new System.EventHandler(this.loadListViewCell_Click);
            // 
            // invoiceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 344);
            this.Controls.Add(this.invoiceListSelectButton);
            this.Controls.Add(this.invoiceListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "invoiceList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fatura Listesi";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
