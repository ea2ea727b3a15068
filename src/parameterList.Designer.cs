namespace NordeRix
{
    partial class parameterList
    {
        /// <summary>
        /// Designer tarafından kullanılan gerekli değişken.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView parameterListGrid;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterValue;
        private System.Windows.Forms.Button companyInfoButton;
        private System.Windows.Forms.Button userInfo;
        private System.Windows.Forms.Button onlineSaleButton;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(parameterList));
            this.parameterListGrid = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.companyInfoButton = new System.Windows.Forms.Button();
            this.parameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parameterDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parameterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userInfo = new System.Windows.Forms.Button();
            this.onlineSaleButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.parameterListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // parameterListGrid
            // 
            this.parameterListGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.parameterListGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.parameterName,
            this.parameterDescription,
            this.parameterValue});
            this.parameterListGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.parameterListGrid.Location = new System.Drawing.Point(12, 48);
            this.parameterListGrid.MultiSelect = false;
            this.parameterListGrid.Name = "parameterListGrid";
            this.parameterListGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.parameterListGrid.Size = new System.Drawing.Size(571, 300);
            this.parameterListGrid.TabIndex = 2;
            this.parameterListGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.loadParameterParameterValue_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button1.Location = new System.Drawing.Point(508, 354);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 30);
            this.button1.TabIndex = 3;
            this.button1.Text = "Kapat";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // companyInfoButton
            // 
            this.companyInfoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.companyInfoButton.Location = new System.Drawing.Point(12, 12);
            this.companyInfoButton.Name = "companyInfoButton";
            this.companyInfoButton.Size = new System.Drawing.Size(101, 30);
            this.companyInfoButton.TabIndex = 4;
            this.companyInfoButton.Text = "Firma Bilgileri";
            this.companyInfoButton.UseVisualStyleBackColor = true;
            this.companyInfoButton.Click += new System.EventHandler(this.companyInfoButton_Click);
            // 
            // parameterName
            // 
            this.parameterName.HeaderText = "Parametre Adı";
            this.parameterName.Name = "parameterName";
            this.parameterName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.parameterName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.parameterName.Visible = false;
            // 
            // parameterDescription
            // 
            this.parameterDescription.HeaderText = "Parametre";
            this.parameterDescription.Name = "parameterDescription";
            this.parameterDescription.ReadOnly = true;
            this.parameterDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.parameterDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.parameterDescription.Width = 400;
            // 
            // parameterValue
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.parameterValue.DefaultCellStyle = dataGridViewCellStyle1;
            this.parameterValue.HeaderText = "Seçim";
            this.parameterValue.Name = "parameterValue";
            this.parameterValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // userInfo
            // 
            this.userInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.userInfo.Location = new System.Drawing.Point(119, 12);
            this.userInfo.Name = "userInfo";
            this.userInfo.Size = new System.Drawing.Size(127, 30);
            this.userInfo.TabIndex = 5;
            this.userInfo.Text = "Kullanıcı İşlemleri";
            this.userInfo.UseVisualStyleBackColor = true;
            this.userInfo.Click += new System.EventHandler(this.userInfo_Click);
            // 
            // onlineSaleButton
            // 
            this.onlineSaleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.onlineSaleButton.Location = new System.Drawing.Point(252, 12);
            this.onlineSaleButton.Name = "onlineSaleButton";
            this.onlineSaleButton.Size = new System.Drawing.Size(148, 30);
            this.onlineSaleButton.TabIndex = 6;
            this.onlineSaleButton.Text = "Online Satış İşlemleri";
            this.onlineSaleButton.UseVisualStyleBackColor = true;
            this.onlineSaleButton.Click += new System.EventHandler(this.onlineSaleButton_Click);
            // 
            // parameterList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 396);
            this.Controls.Add(this.onlineSaleButton);
            this.Controls.Add(this.userInfo);
            this.Controls.Add(this.companyInfoButton);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.parameterListGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "parameterList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parametreler";
            ((System.ComponentModel.ISupportInitialize)(this.parameterListGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
