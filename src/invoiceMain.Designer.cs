namespace NordeRix
{
   partial class invoiceMain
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

      private void InitializeComponent()
      {
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(invoiceMain));
         this.priceTotalInTax = new System.Windows.Forms.TextBox();
         this.label4 = new System.Windows.Forms.Label();
         this.priceTotal = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.priceTotalTax = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.invoiceBuyAction = new System.Windows.Forms.ComboBox();
         this.invoiceBuyActionLabel = new System.Windows.Forms.Label();
         this.paymentType = new System.Windows.Forms.ComboBox();
         this.label10 = new System.Windows.Forms.Label();
         this.documentDate = new System.Windows.Forms.DateTimePicker();
         this.documentNumber = new System.Windows.Forms.TextBox();
         this.label7 = new System.Windows.Forms.Label();
         this.label6 = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.accountName = new System.Windows.Forms.TextBox();
         this.accountCode = new System.Windows.Forms.TextBox();
         this.invoiceSellDetail = new System.Windows.Forms.DataGridView();
         this.productId = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productIdDatabase = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productUpdateStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productName = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productPriceBuy = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productPriceBuyTax = new System.Windows.Forms.DataGridViewComboBoxColumn();
         this.productPriceSell = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productPriceSellTax = new System.Windows.Forms.DataGridViewComboBoxColumn();
         this.productTaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productPriceTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productPriceTotalTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productPriceTotalInTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.productPriceBuyTotalInTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.deleteRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.label5 = new System.Windows.Forms.Label();
         this.addedRowSize = new System.Windows.Forms.TextBox();
         this.statusStrip1 = new System.Windows.Forms.StatusStrip();
         this.toolStrip1 = new System.Windows.Forms.ToolStrip();
         this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
         this.toolboxNewButton = new System.Windows.Forms.ToolStripMenuItem();
         this.toolboxSaveButton = new System.Windows.Forms.ToolStripMenuItem();
         this.toolboxEditButton = new System.Windows.Forms.ToolStripMenuItem();
         this.toolboxDeleteButton = new System.Windows.Forms.ToolStripMenuItem();
         this.toolboxCancelButton = new System.Windows.Forms.ToolStripMenuItem();
         this.toolboxListButton = new System.Windows.Forms.ToolStripMenuItem();
         this.lastStatusDesc = new System.Windows.Forms.Label();
         this.priceTotalBuyInTax = new System.Windows.Forms.TextBox();
         this.speedAddButton = new System.Windows.Forms.Button();
         this.invoiceMainCancelButton = new System.Windows.Forms.Button();
         this.bannerArea_1 = new System.Windows.Forms.PictureBox();
         this.invoiceMainNewButton = new System.Windows.Forms.Button();
         this.invoiceMainListButton = new System.Windows.Forms.Button();
         this.invoiceMainDeleteButton = new System.Windows.Forms.Button();
         this.invoiceMainEditButton = new System.Windows.Forms.Button();
         this.invoiceMainSaveButton = new System.Windows.Forms.Button();
         this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
         this.groupBox1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.invoiceSellDetail)).BeginInit();
         this.statusStrip1.SuspendLayout();
         this.toolStrip1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.bannerArea_1)).BeginInit();
         this.SuspendLayout();
         // 
         // priceTotalInTax
         // 
         this.priceTotalInTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.priceTotalInTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.priceTotalInTax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
         this.priceTotalInTax.Location = new System.Drawing.Point(884, 600);
         this.priceTotalInTax.Name = "priceTotalInTax";
         this.priceTotalInTax.Size = new System.Drawing.Size(298, 47);
         this.priceTotalInTax.TabIndex = 53;
         this.priceTotalInTax.Text = "0";
         this.priceTotalInTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.label4.Location = new System.Drawing.Point(774, 608);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(104, 31);
         this.label4.TabIndex = 13;
         this.label4.Text = "Toplam";
         // 
         // priceTotal
         // 
         this.priceTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.priceTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.priceTotal.Location = new System.Drawing.Point(1029, 525);
         this.priceTotal.Name = "priceTotal";
         this.priceTotal.Size = new System.Drawing.Size(153, 31);
         this.priceTotal.TabIndex = 51;
         this.priceTotal.Text = "0";
         this.priceTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.label3.Location = new System.Drawing.Point(977, 569);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(42, 20);
         this.label3.TabIndex = 14;
         this.label3.Text = "KDV";
         // 
         // priceTotalTax
         // 
         this.priceTotalTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.priceTotalTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.priceTotalTax.Location = new System.Drawing.Point(1029, 563);
         this.priceTotalTax.Name = "priceTotalTax";
         this.priceTotalTax.Size = new System.Drawing.Size(153, 31);
         this.priceTotalTax.TabIndex = 52;
         this.priceTotalTax.Text = "0";
         this.priceTotalTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.label2.Location = new System.Drawing.Point(977, 531);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(46, 20);
         this.label2.TabIndex = 15;
         this.label2.Text = "Tutar";
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.invoiceBuyAction);
         this.groupBox1.Controls.Add(this.invoiceBuyActionLabel);
         this.groupBox1.Controls.Add(this.paymentType);
         this.groupBox1.Controls.Add(this.label10);
         this.groupBox1.Controls.Add(this.documentDate);
         this.groupBox1.Controls.Add(this.documentNumber);
         this.groupBox1.Controls.Add(this.label7);
         this.groupBox1.Controls.Add(this.label6);
         this.groupBox1.Controls.Add(this.label1);
         this.groupBox1.Controls.Add(this.accountName);
         this.groupBox1.Controls.Add(this.accountCode);
         this.groupBox1.Location = new System.Drawing.Point(13, 64);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(1169, 58);
         this.groupBox1.TabIndex = 21;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Cari Seçimi";
         // 
         // invoiceBuyAction
         // 
         this.invoiceBuyAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.invoiceBuyAction.FormattingEnabled = true;
         this.invoiceBuyAction.Items.AddRange(new object[] {
            "Fatura",
            "Devir"});
         this.invoiceBuyAction.Location = new System.Drawing.Point(1043, 20);
         this.invoiceBuyAction.Name = "invoiceBuyAction";
         this.invoiceBuyAction.Size = new System.Drawing.Size(92, 21);
         this.invoiceBuyAction.TabIndex = 54;
         this.invoiceBuyAction.Visible = false;
         // 
         // invoiceBuyActionLabel
         // 
         this.invoiceBuyActionLabel.AutoSize = true;
         this.invoiceBuyActionLabel.Location = new System.Drawing.Point(991, 23);
         this.invoiceBuyActionLabel.Name = "invoiceBuyActionLabel";
         this.invoiceBuyActionLabel.Size = new System.Drawing.Size(45, 13);
         this.invoiceBuyActionLabel.TabIndex = 53;
         this.invoiceBuyActionLabel.Text = "Hareket";
         this.invoiceBuyActionLabel.Visible = false;
         // 
         // paymentType
         // 
         this.paymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.paymentType.FormattingEnabled = true;
         this.paymentType.Items.AddRange(new object[] {
            "Nakit",
            "Kredi Kartı"});
         this.paymentType.Location = new System.Drawing.Point(556, 18);
         this.paymentType.Name = "paymentType";
         this.paymentType.Size = new System.Drawing.Size(121, 21);
         this.paymentType.TabIndex = 52;
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.label10.Location = new System.Drawing.Point(497, 21);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(53, 16);
         this.label10.TabIndex = 51;
         this.label10.Text = "Ödeme";
         // 
         // documentDate
         // 
         this.documentDate.CustomFormat = "dd.MM.yyyy";
         this.documentDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.documentDate.Location = new System.Drawing.Point(890, 19);
         this.documentDate.Name = "documentDate";
         this.documentDate.Size = new System.Drawing.Size(95, 20);
         this.documentDate.TabIndex = 3;
         this.documentDate.Value = new System.DateTime(2014, 4, 3, 0, 0, 0, 0);
         // 
         // documentNumber
         // 
         this.documentNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.documentNumber.Location = new System.Drawing.Point(750, 19);
         this.documentNumber.Name = "documentNumber";
         this.documentNumber.Size = new System.Drawing.Size(89, 20);
         this.documentNumber.TabIndex = 2;
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.label7.Location = new System.Drawing.Point(845, 21);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(39, 16);
         this.label7.TabIndex = 7;
         this.label7.Text = "Tarih";
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.label6.Location = new System.Drawing.Point(683, 21);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(61, 16);
         this.label6.TabIndex = 7;
         this.label6.Text = "Evrak no";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.label1.Location = new System.Drawing.Point(6, 22);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(32, 16);
         this.label1.TabIndex = 7;
         this.label1.Text = "Cari";
         // 
         // accountName
         // 
         this.accountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.accountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.accountName.Location = new System.Drawing.Point(250, 19);
         this.accountName.Name = "accountName";
         this.accountName.ReadOnly = true;
         this.accountName.Size = new System.Drawing.Size(241, 22);
         this.accountName.TabIndex = 50;
         // 
         // accountCode
         // 
         this.accountCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.accountCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.accountCode.Location = new System.Drawing.Point(44, 19);
         this.accountCode.Name = "accountCode";
         this.accountCode.Size = new System.Drawing.Size(200, 22);
         this.accountCode.TabIndex = 1;
         this.accountCode.TextChanged += new System.EventHandler(this.accountCode_Change);
         this.accountCode.DoubleClick += new System.EventHandler(this.accountCode_Clicked);
         // 
         // invoiceSellDetail
         // 
         this.invoiceSellDetail.AllowUserToResizeRows = false;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.invoiceSellDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         this.invoiceSellDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
         this.invoiceSellDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.productId,
            this.productIdDatabase,
            this.productUpdateStatus,
            this.productCode,
            this.productName,
            this.productQuantity,
            this.productPriceBuy,
            this.productPriceBuyTax,
            this.productPriceSell,
            this.productPriceSellTax,
            this.productTaxRate,
            this.productPriceTotal,
            this.productPriceTotalTax,
            this.productPriceTotalInTax,
            this.productPriceBuyTotalInTax,
            this.deleteRow});
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
         this.invoiceSellDetail.DefaultCellStyle = dataGridViewCellStyle2;
         this.invoiceSellDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
         this.invoiceSellDetail.Location = new System.Drawing.Point(13, 128);
         this.invoiceSellDetail.MultiSelect = false;
         this.invoiceSellDetail.Name = "invoiceSellDetail";
         dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.invoiceSellDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
         this.invoiceSellDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
         this.invoiceSellDetail.ShowCellErrors = false;
         this.invoiceSellDetail.ShowRowErrors = false;
         this.invoiceSellDetail.Size = new System.Drawing.Size(1169, 391);
         this.invoiceSellDetail.TabIndex = 4;
         this.invoiceSellDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.invoiceSellDetail_CellClick);
         this.invoiceSellDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.invoiceCellDetail_DoubleClick);
         this.invoiceSellDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.invoiceCellDetail_CellEditEnd);
         this.invoiceSellDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.invoiceCellDetail_CellChange);
         this.invoiceSellDetail.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.rowRemoved_rowRemoved);
         // 
         // productId
         // 
         this.productId.Frozen = true;
         this.productId.HeaderText = "#ID Product";
         this.productId.Name = "productId";
         this.productId.ReadOnly = true;
         this.productId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.productId.Visible = false;
         // 
         // productIdDatabase
         // 
         this.productIdDatabase.Frozen = true;
         this.productIdDatabase.HeaderText = "#ID Database";
         this.productIdDatabase.Name = "productIdDatabase";
         this.productIdDatabase.ReadOnly = true;
         this.productIdDatabase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.productIdDatabase.Visible = false;
         // 
         // productUpdateStatus
         // 
         this.productUpdateStatus.Frozen = true;
         this.productUpdateStatus.HeaderText = "#DB Update Status";
         this.productUpdateStatus.Name = "productUpdateStatus";
         this.productUpdateStatus.ReadOnly = true;
         this.productUpdateStatus.Visible = false;
         // 
         // productCode
         // 
         dataGridViewCellStyle4.BackColor = System.Drawing.Color.LemonChiffon;
         this.productCode.DefaultCellStyle = dataGridViewCellStyle4;
         this.productCode.Frozen = true;
         this.productCode.HeaderText = "Ürün Kodu/Barkodu";
         this.productCode.Name = "productCode";
         this.productCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.productCode.ToolTipText = "Listeden ürün seçmek için Çift Tıklayın";
         this.productCode.Width = 150;
         // 
         // productName
         // 
         this.productName.Frozen = true;
         this.productName.HeaderText = "Ürün Adı";
         this.productName.Name = "productName";
         this.productName.ReadOnly = true;
         this.productName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.productName.Width = 270;
         // 
         // productQuantity
         // 
         dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         dataGridViewCellStyle5.BackColor = System.Drawing.Color.LemonChiffon;
         dataGridViewCellStyle5.NullValue = "0";
         this.productQuantity.DefaultCellStyle = dataGridViewCellStyle5;
         this.productQuantity.Frozen = true;
         this.productQuantity.HeaderText = "Adet";
         this.productQuantity.Name = "productQuantity";
         this.productQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.productQuantity.ToolTipText = "Ürün adedi girin";
         this.productQuantity.Width = 70;
         // 
         // productPriceBuy
         // 
         dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightCyan;
         dataGridViewCellStyle6.NullValue = "0,00";
         this.productPriceBuy.DefaultCellStyle = dataGridViewCellStyle6;
         this.productPriceBuy.Frozen = true;
         this.productPriceBuy.HeaderText = "Alış Fiyatı";
         this.productPriceBuy.Name = "productPriceBuy";
         this.productPriceBuy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.productPriceBuy.ToolTipText = "Fiyatı girin veya değiştirin";
         this.productPriceBuy.Visible = false;
         this.productPriceBuy.Width = 70;
         // 
         // productPriceBuyTax
         // 
         dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightCyan;
         this.productPriceBuyTax.DefaultCellStyle = dataGridViewCellStyle7;
         this.productPriceBuyTax.Frozen = true;
         this.productPriceBuyTax.HeaderText = "KDV Alış";
         this.productPriceBuyTax.Items.AddRange(new object[] {
            "KDV Hariç",
            "KDV Dahil"});
         this.productPriceBuyTax.Name = "productPriceBuyTax";
         this.productPriceBuyTax.Resizable = System.Windows.Forms.DataGridViewTriState.True;
         this.productPriceBuyTax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
         this.productPriceBuyTax.Visible = false;
         this.productPriceBuyTax.Width = 75;
         // 
         // productPriceSell
         // 
         dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         dataGridViewCellStyle8.BackColor = System.Drawing.Color.LightCyan;
         dataGridViewCellStyle8.NullValue = "0,00";
         this.productPriceSell.DefaultCellStyle = dataGridViewCellStyle8;
         this.productPriceSell.Frozen = true;
         this.productPriceSell.HeaderText = "Satış Fiyatı";
         this.productPriceSell.Name = "productPriceSell";
         this.productPriceSell.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.productPriceSell.ToolTipText = "Fiyatı girin veya değiştirin";
         this.productPriceSell.Width = 70;
         // 
         // productPriceSellTax
         // 
         dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightCyan;
         this.productPriceSellTax.DefaultCellStyle = dataGridViewCellStyle9;
         this.productPriceSellTax.Frozen = true;
         this.productPriceSellTax.HeaderText = "KDV Satış";
         this.productPriceSellTax.Items.AddRange(new object[] {
            "KDV Hariç",
            "KDV Dahil"});
         this.productPriceSellTax.Name = "productPriceSellTax";
         this.productPriceSellTax.Resizable = System.Windows.Forms.DataGridViewTriState.True;
         this.productPriceSellTax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
         this.productPriceSellTax.Width = 75;
         // 
         // productTaxRate
         // 
         dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         dataGridViewCellStyle10.NullValue = "0";
         this.productTaxRate.DefaultCellStyle = dataGridViewCellStyle10;
         this.productTaxRate.Frozen = true;
         this.productTaxRate.HeaderText = "KDV%";
         this.productTaxRate.Name = "productTaxRate";
         this.productTaxRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.productTaxRate.ToolTipText = "KDV oranı girin veya değiştirin";
         this.productTaxRate.Width = 40;
         // 
         // productPriceTotal
         // 
         dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         dataGridViewCellStyle11.NullValue = "0,00";
         this.productPriceTotal.DefaultCellStyle = dataGridViewCellStyle11;
         this.productPriceTotal.Frozen = true;
         this.productPriceTotal.HeaderText = "Toplam Tutar";
         this.productPriceTotal.Name = "productPriceTotal";
         this.productPriceTotal.ReadOnly = true;
         // 
         // productPriceTotalTax
         // 
         dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         dataGridViewCellStyle12.NullValue = "0,00";
         this.productPriceTotalTax.DefaultCellStyle = dataGridViewCellStyle12;
         this.productPriceTotalTax.Frozen = true;
         this.productPriceTotalTax.HeaderText = "Toplam KDV";
         this.productPriceTotalTax.Name = "productPriceTotalTax";
         this.productPriceTotalTax.ReadOnly = true;
         this.productPriceTotalTax.Width = 90;
         // 
         // productPriceTotalInTax
         // 
         dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         dataGridViewCellStyle13.NullValue = "0,00";
         this.productPriceTotalInTax.DefaultCellStyle = dataGridViewCellStyle13;
         this.productPriceTotalInTax.Frozen = true;
         this.productPriceTotalInTax.HeaderText = "Top Tut KDV'li";
         this.productPriceTotalInTax.Name = "productPriceTotalInTax";
         this.productPriceTotalInTax.ReadOnly = true;
         // 
         // productPriceBuyTotalInTax
         // 
         dataGridViewCellStyle14.NullValue = "0,00";
         this.productPriceBuyTotalInTax.DefaultCellStyle = dataGridViewCellStyle14;
         this.productPriceBuyTotalInTax.Frozen = true;
         this.productPriceBuyTotalInTax.HeaderText = "Alış Toplam KDV'li";
         this.productPriceBuyTotalInTax.Name = "productPriceBuyTotalInTax";
         this.productPriceBuyTotalInTax.ReadOnly = true;
         this.productPriceBuyTotalInTax.Visible = false;
         // 
         // deleteRow
         // 
         this.deleteRow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
         dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle15.BackColor = System.Drawing.Color.Red;
         dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
         dataGridViewCellStyle15.NullValue = "Sil";
         this.deleteRow.DefaultCellStyle = dataGridViewCellStyle15;
         this.deleteRow.Frozen = true;
         this.deleteRow.HeaderText = "Sil";
         this.deleteRow.Name = "deleteRow";
         this.deleteRow.ReadOnly = true;
         this.deleteRow.Resizable = System.Windows.Forms.DataGridViewTriState.False;
         this.deleteRow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.deleteRow.Width = 30;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(12, 527);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(58, 13);
         this.label5.TabIndex = 22;
         this.label5.Text = "Satır Sayısı";
         // 
         // addedRowSize
         // 
         this.addedRowSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.addedRowSize.Location = new System.Drawing.Point(76, 525);
         this.addedRowSize.Name = "addedRowSize";
         this.addedRowSize.ReadOnly = true;
         this.addedRowSize.Size = new System.Drawing.Size(100, 20);
         this.addedRowSize.TabIndex = 23;
         // 
         // statusStrip1
         // 
         this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
         this.statusStrip1.Location = new System.Drawing.Point(0, 656);
         this.statusStrip1.Name = "statusStrip1";
         this.statusStrip1.Size = new System.Drawing.Size(1194, 22);
         this.statusStrip1.TabIndex = 60;
         this.statusStrip1.Text = "statusStrip1";
         // 
         // toolStrip1
         // 
         this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1});
         this.toolStrip1.Location = new System.Drawing.Point(0, 0);
         this.toolStrip1.Name = "toolStrip1";
         this.toolStrip1.Size = new System.Drawing.Size(1194, 25);
         this.toolStrip1.TabIndex = 61;
         this.toolStrip1.Text = "toolStrip1";
         // 
         // toolStripDropDownButton1
         // 
         this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolboxNewButton,
            this.toolboxSaveButton,
            this.toolboxEditButton,
            this.toolboxDeleteButton,
            this.toolboxCancelButton,
            this.toolboxListButton});
         this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
         this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
         this.toolStripDropDownButton1.Size = new System.Drawing.Size(52, 22);
         this.toolStripDropDownButton1.Text = "Dosya";
         // 
         // toolboxNewButton
         // 
         this.toolboxNewButton.Name = "toolboxNewButton";
         this.toolboxNewButton.Size = new System.Drawing.Size(139, 22);
         this.toolboxNewButton.Text = "Yeni (F6)";
         this.toolboxNewButton.Click += new System.EventHandler(this.invoiceMainNew_Click);
         // 
         // toolboxSaveButton
         // 
         this.toolboxSaveButton.Name = "toolboxSaveButton";
         this.toolboxSaveButton.Size = new System.Drawing.Size(139, 22);
         this.toolboxSaveButton.Text = "Kaydet (F2)";
         this.toolboxSaveButton.Click += new System.EventHandler(this.invoiceSellMainSave_Click);
         // 
         // toolboxEditButton
         // 
         this.toolboxEditButton.Name = "toolboxEditButton";
         this.toolboxEditButton.Size = new System.Drawing.Size(139, 22);
         this.toolboxEditButton.Text = "Düzenle (F3)";
         this.toolboxEditButton.Click += new System.EventHandler(this.invoiceMainEditButton_Click);
         // 
         // toolboxDeleteButton
         // 
         this.toolboxDeleteButton.Name = "toolboxDeleteButton";
         this.toolboxDeleteButton.Size = new System.Drawing.Size(139, 22);
         this.toolboxDeleteButton.Text = "Sil (F4)";
         this.toolboxDeleteButton.Click += new System.EventHandler(this.invoiceMainDeleteButton_Click);
         // 
         // toolboxCancelButton
         // 
         this.toolboxCancelButton.Name = "toolboxCancelButton";
         this.toolboxCancelButton.Size = new System.Drawing.Size(139, 22);
         this.toolboxCancelButton.Text = "Vazgeç (F7)";
         this.toolboxCancelButton.Click += new System.EventHandler(this.invoiceMainCancelButton_Click);
         // 
         // toolboxListButton
         // 
         this.toolboxListButton.Name = "toolboxListButton";
         this.toolboxListButton.Size = new System.Drawing.Size(139, 22);
         this.toolboxListButton.Text = "Listele (F5)";
         this.toolboxListButton.Click += new System.EventHandler(this.invoiceListButton_Click);
         // 
         // lastStatusDesc
         // 
         this.lastStatusDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.lastStatusDesc.Location = new System.Drawing.Point(608, 28);
         this.lastStatusDesc.Name = "lastStatusDesc";
         this.lastStatusDesc.Size = new System.Drawing.Size(200, 30);
         this.lastStatusDesc.TabIndex = 63;
         this.lastStatusDesc.Text = "Durum : Yeni Kayıt Bekliyor";
         this.lastStatusDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // priceTotalBuyInTax
         // 
         this.priceTotalBuyInTax.Enabled = false;
         this.priceTotalBuyInTax.Location = new System.Drawing.Point(884, 574);
         this.priceTotalBuyInTax.Name = "priceTotalBuyInTax";
         this.priceTotalBuyInTax.Size = new System.Drawing.Size(87, 20);
         this.priceTotalBuyInTax.TabIndex = 64;
         this.priceTotalBuyInTax.Text = "0";
         this.priceTotalBuyInTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.priceTotalBuyInTax.Visible = false;
         // 
         // speedAddButton
         // 
         this.speedAddButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.speedAddButton.Image = global::NordeRix.Properties.Resources.iconmonstr_plus_5_icon_24;
         this.speedAddButton.Location = new System.Drawing.Point(1007, 12);
         this.speedAddButton.Name = "speedAddButton";
         this.speedAddButton.Size = new System.Drawing.Size(175, 40);
         this.speedAddButton.TabIndex = 65;
         this.speedAddButton.Text = "Hızlı Ürün Ekleme";
         this.speedAddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.speedAddButton.UseVisualStyleBackColor = true;
         this.speedAddButton.Click += new System.EventHandler(this.speedAddButton_Click);
         // 
         // invoiceMainCancelButton
         // 
         this.invoiceMainCancelButton.Enabled = false;
         this.invoiceMainCancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.invoiceMainCancelButton.Image = global::NordeRix.Properties.Resources.stop_3_icon_16;
         this.invoiceMainCancelButton.Location = new System.Drawing.Point(358, 28);
         this.invoiceMainCancelButton.Name = "invoiceMainCancelButton";
         this.invoiceMainCancelButton.Size = new System.Drawing.Size(100, 30);
         this.invoiceMainCancelButton.TabIndex = 62;
         this.invoiceMainCancelButton.Text = "Vazgeç";
         this.invoiceMainCancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.invoiceMainCancelButton.UseVisualStyleBackColor = true;
         this.invoiceMainCancelButton.Click += new System.EventHandler(this.invoiceMainCancelButton_Click);
         // 
         // bannerArea_1
         // 
         this.bannerArea_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.bannerArea_1.Location = new System.Drawing.Point(12, 557);
         this.bannerArea_1.Name = "bannerArea_1";
         this.bannerArea_1.Size = new System.Drawing.Size(728, 90);
         this.bannerArea_1.TabIndex = 59;
         this.bannerArea_1.TabStop = false;
         // 
         // invoiceMainNewButton
         // 
         this.invoiceMainNewButton.Enabled = false;
         this.invoiceMainNewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.invoiceMainNewButton.Image = ((System.Drawing.Image)(resources.GetObject("invoiceMainNewButton.Image")));
         this.invoiceMainNewButton.Location = new System.Drawing.Point(13, 28);
         this.invoiceMainNewButton.Name = "invoiceMainNewButton";
         this.invoiceMainNewButton.Size = new System.Drawing.Size(80, 30);
         this.invoiceMainNewButton.TabIndex = 58;
         this.invoiceMainNewButton.Text = "Yeni";
         this.invoiceMainNewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.invoiceMainNewButton.UseVisualStyleBackColor = true;
         this.invoiceMainNewButton.Click += new System.EventHandler(this.invoiceMainNew_Click);
         // 
         // invoiceMainListButton
         // 
         this.invoiceMainListButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.invoiceMainListButton.Image = ((System.Drawing.Image)(resources.GetObject("invoiceMainListButton.Image")));
         this.invoiceMainListButton.Location = new System.Drawing.Point(485, 28);
         this.invoiceMainListButton.Name = "invoiceMainListButton";
         this.invoiceMainListButton.Size = new System.Drawing.Size(117, 30);
         this.invoiceMainListButton.TabIndex = 57;
         this.invoiceMainListButton.Text = "Listele";
         this.invoiceMainListButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.invoiceMainListButton.UseVisualStyleBackColor = true;
         this.invoiceMainListButton.Click += new System.EventHandler(this.invoiceListButton_Click);
         // 
         // invoiceMainDeleteButton
         // 
         this.invoiceMainDeleteButton.Enabled = false;
         this.invoiceMainDeleteButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.invoiceMainDeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("invoiceMainDeleteButton.Image")));
         this.invoiceMainDeleteButton.Location = new System.Drawing.Point(297, 28);
         this.invoiceMainDeleteButton.Name = "invoiceMainDeleteButton";
         this.invoiceMainDeleteButton.Size = new System.Drawing.Size(55, 30);
         this.invoiceMainDeleteButton.TabIndex = 56;
         this.invoiceMainDeleteButton.Text = "Sil";
         this.invoiceMainDeleteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.invoiceMainDeleteButton.UseVisualStyleBackColor = true;
         this.invoiceMainDeleteButton.Click += new System.EventHandler(this.invoiceMainDeleteButton_Click);
         // 
         // invoiceMainEditButton
         // 
         this.invoiceMainEditButton.Enabled = false;
         this.invoiceMainEditButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.invoiceMainEditButton.Image = ((System.Drawing.Image)(resources.GetObject("invoiceMainEditButton.Image")));
         this.invoiceMainEditButton.Location = new System.Drawing.Point(205, 28);
         this.invoiceMainEditButton.Name = "invoiceMainEditButton";
         this.invoiceMainEditButton.Size = new System.Drawing.Size(86, 30);
         this.invoiceMainEditButton.TabIndex = 55;
         this.invoiceMainEditButton.Text = "Düzenle";
         this.invoiceMainEditButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.invoiceMainEditButton.UseVisualStyleBackColor = true;
         this.invoiceMainEditButton.Click += new System.EventHandler(this.invoiceMainEditButton_Click);
         // 
         // invoiceMainSaveButton
         // 
         this.invoiceMainSaveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
         this.invoiceMainSaveButton.Image = ((System.Drawing.Image)(resources.GetObject("invoiceMainSaveButton.Image")));
         this.invoiceMainSaveButton.Location = new System.Drawing.Point(112, 28);
         this.invoiceMainSaveButton.Name = "invoiceMainSaveButton";
         this.invoiceMainSaveButton.Size = new System.Drawing.Size(87, 30);
         this.invoiceMainSaveButton.TabIndex = 24;
         this.invoiceMainSaveButton.Text = "Kaydet";
         this.invoiceMainSaveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.invoiceMainSaveButton.UseVisualStyleBackColor = true;
         this.invoiceMainSaveButton.Click += new System.EventHandler(this.invoiceSellMainSave_Click);
         // 
         // toolStripStatusLabel1
         // 
         this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
         this.toolStripStatusLabel1.Size = new System.Drawing.Size(362, 17);
         this.toolStripStatusLabel1.Text = "©Sample Soft Ltd. - Destek Hattı : 0850 000 00 00";
         // 
         // invoiceMain
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(1194, 678);
         this.Controls.Add(this.speedAddButton);
         this.Controls.Add(this.priceTotalBuyInTax);
         this.Controls.Add(this.lastStatusDesc);
         this.Controls.Add(this.invoiceMainCancelButton);
         this.Controls.Add(this.toolStrip1);
         this.Controls.Add(this.statusStrip1);
         this.Controls.Add(this.bannerArea_1);
         this.Controls.Add(this.invoiceMainNewButton);
         this.Controls.Add(this.invoiceMainListButton);
         this.Controls.Add(this.invoiceMainDeleteButton);
         this.Controls.Add(this.invoiceMainEditButton);
         this.Controls.Add(this.invoiceMainSaveButton);
         this.Controls.Add(this.addedRowSize);
         this.Controls.Add(this.label5);
         this.Controls.Add(this.invoiceSellDetail);
         this.Controls.Add(this.priceTotalInTax);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.priceTotal);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.priceTotalTax);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.Name = "invoiceMain";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Satış İşlemleri";
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.invoiceSellDetail)).EndInit();
         this.statusStrip1.ResumeLayout(false);
         this.statusStrip1.PerformLayout();
         this.toolStrip1.ResumeLayout(false);
         this.toolStrip1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.bannerArea_1)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      private System.Windows.Forms.TextBox priceTotalInTax;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.TextBox priceTotal;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.TextBox priceTotalTax;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox accountName;
      private System.Windows.Forms.TextBox accountCode;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.TextBox addedRowSize;
      private System.Windows.Forms.DateTimePicker documentDate;
      private System.Windows.Forms.TextBox documentNumber;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Button invoiceMainSaveButton;
      private System.Windows.Forms.ComboBox paymentType;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.Button invoiceMainEditButton;
      private System.Windows.Forms.Button invoiceMainDeleteButton;
      private System.Windows.Forms.Button invoiceMainListButton;
      private System.Windows.Forms.Button invoiceMainNewButton;
      private System.Windows.Forms.PictureBox bannerArea_1;
      private System.Windows.Forms.StatusStrip statusStrip1;
      private System.Windows.Forms.ComboBox invoiceBuyAction;
      private System.Windows.Forms.Label invoiceBuyActionLabel;
      private System.Windows.Forms.ToolStrip toolStrip1;
      private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
      private System.Windows.Forms.ToolStripMenuItem toolboxNewButton;
      private System.Windows.Forms.ToolStripMenuItem toolboxSaveButton;
      private System.Windows.Forms.ToolStripMenuItem toolboxEditButton;
      private System.Windows.Forms.ToolStripMenuItem toolboxDeleteButton;
      private System.Windows.Forms.ToolStripMenuItem toolboxListButton;
      private System.Windows.Forms.Button invoiceMainCancelButton;
      private System.Windows.Forms.ToolStripMenuItem toolboxCancelButton;
      private System.Windows.Forms.Label lastStatusDesc;
      private System.Windows.Forms.TextBox priceTotalBuyInTax;
      private System.Windows.Forms.DataGridViewTextBoxColumn productId;
      private System.Windows.Forms.DataGridViewTextBoxColumn productIdDatabase;
      private System.Windows.Forms.DataGridViewTextBoxColumn productUpdateStatus;
      private System.Windows.Forms.DataGridViewTextBoxColumn productCode;
      private System.Windows.Forms.DataGridViewTextBoxColumn productName;
      private System.Windows.Forms.DataGridViewTextBoxColumn productQuantity;
      private System.Windows.Forms.DataGridViewTextBoxColumn productPriceBuy;
      private System.Windows.Forms.DataGridViewComboBoxColumn productPriceBuyTax;
      private System.Windows.Forms.DataGridViewTextBoxColumn productPriceSell;
      private System.Windows.Forms.DataGridViewComboBoxColumn productPriceSellTax;
      private System.Windows.Forms.DataGridViewTextBoxColumn productTaxRate;
      private System.Windows.Forms.DataGridViewTextBoxColumn productPriceTotal;
      private System.Windows.Forms.DataGridViewTextBoxColumn productPriceTotalTax;
      private System.Windows.Forms.DataGridViewTextBoxColumn productPriceTotalInTax;
      private System.Windows.Forms.DataGridViewTextBoxColumn productPriceBuyTotalInTax;
      private System.Windows.Forms.DataGridViewTextBoxColumn deleteRow;
      private System.Windows.Forms.Button speedAddButton;
      private System.Windows.Forms.DataGridView invoiceSellDetail;
      private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
   }
}
