using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace NordeRix
{
    /// <summary>
    /// New product from an invoice line. Saving inserts the stock row, hands the product on
    /// through globalVars.invoiceStockAddSelectionDetail and answers Yes.
    /// </summary>
    public class invoiceStockAddAdd : Form
    {
        SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");

        public invoiceStockAddAdd()
        {
            InitializeComponent();
            priceBuyTaxInc.SelectedIndex = 0;
            priceSellTaxInc.SelectedIndex = 0;
            // The typed text goes into the field chosen in invoiceStockAddSelection.
            if (globalVars.invoiceStockAddSelectionType == "barcode")
            {
                barcode.Text = globalVars.invoiceStockAddSelectionCode;
            }
            else
            {
                code.Text = globalVars.invoiceStockAddSelectionCode;
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (code.Text == "" || barcode.Text == "" || productName.Text == "")
            {
                MessageBox.Show("Ürün kodu, barkod ve ürün ismi boş bırakılamaz");
                return;
            }
            int taxRateValue;
            double priceBuyValue;
            double priceSellValue;
            if (!int.TryParse(taxRate.Text, out taxRateValue) || !double.TryParse(priceBuy.Text, out priceBuyValue) || !double.TryParse(priceSell.Text, out priceSellValue))
            {
                MessageBox.Show("KDV oranı ve fiyatlar sayı olmalı");
                return;
            }

            connection.Open();
            SQLiteCommand command = new SQLiteCommand("INSERT INTO stock (code, barcode, productName, taxRate, priceBuy, priceBuyTaxInc, priceSell, priceSellTaxInc, stock, stockIn, stockOut) " +
                                                      "VALUES (@code, @barcode, @productName, @taxRate, @priceBuy, @priceBuyTaxInc, @priceSell, @priceSellTaxInc, 0, 0, 0) ", connection);
            command.Parameters.AddWithValue("@code", code.Text);
            command.Parameters.AddWithValue("@barcode", barcode.Text);
            command.Parameters.AddWithValue("@productName", productName.Text);
            command.Parameters.AddWithValue("@taxRate", taxRateValue);
            command.Parameters.AddWithValue("@priceBuy", priceBuyValue);
            command.Parameters.AddWithValue("@priceBuyTaxInc", priceBuyTaxInc.SelectedIndex);
            command.Parameters.AddWithValue("@priceSell", priceSellValue);
            command.Parameters.AddWithValue("@priceSellTaxInc", priceSellTaxInc.SelectedIndex);
            command.ExecuteNonQuery();
            command = new SQLiteCommand("SELECT last_insert_rowid() ", connection);
            String productId = command.ExecuteScalar().ToString();
            connection.Close();

            // 0 id, 1 code, 2 barcode, 3 name, 4 tax rate, 5 buy price, 6 buy price includes KDV,
            // 7 sell price, 8 sell price includes KDV; prices in the current culture's format.
            globalVars.invoiceStockAddSelectionDetail = productId + "|" + code.Text + "|" + barcode.Text + "|" + productName.Text + "|" + taxRateValue + "|" +
                                                        priceBuyValue + "|" + priceBuyTaxInc.SelectedIndex + "|" + priceSellValue + "|" + priceSellTaxInc.SelectedIndex;
            this.DialogResult = DialogResult.Yes;
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox code;
        private TextBox barcode;
        private TextBox productName;
        private TextBox taxRate;
        private TextBox priceBuy;
        private ComboBox priceBuyTaxInc;
        private TextBox priceSell;
        private ComboBox priceSellTaxInc;
        private Button saveButton;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.code = new System.Windows.Forms.TextBox();
            this.barcode = new System.Windows.Forms.TextBox();
            this.productName = new System.Windows.Forms.TextBox();
            this.taxRate = new System.Windows.Forms.TextBox();
            this.priceBuy = new System.Windows.Forms.TextBox();
            this.priceBuyTaxInc = new System.Windows.Forms.ComboBox();
            this.priceSell = new System.Windows.Forms.TextBox();
            this.priceSellTaxInc = new System.Windows.Forms.ComboBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Ürün Kodu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Barkod";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Text = "Ürün İsmi";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Text = "KDV Oranı";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Name = "label5";
            this.label5.Text = "Alış Fiyatı";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 155);
            this.label6.Name = "label6";
            this.label6.Text = "Satış Fiyatı";
            // 
            // code
            // 
            this.code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.code.Location = new System.Drawing.Point(110, 12);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(180, 20);
            this.code.TabIndex = 0;
            // 
            // barcode
            // 
            this.barcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.barcode.Location = new System.Drawing.Point(110, 40);
            this.barcode.Name = "barcode";
            this.barcode.Size = new System.Drawing.Size(180, 20);
            this.barcode.TabIndex = 1;
            // 
            // productName
            // 
            this.productName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.productName.Location = new System.Drawing.Point(110, 68);
            this.productName.Name = "productName";
            this.productName.Size = new System.Drawing.Size(280, 20);
            this.productName.TabIndex = 2;
            // 
            // taxRate
            // 
            this.taxRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.taxRate.Location = new System.Drawing.Point(110, 96);
            this.taxRate.Name = "taxRate";
            this.taxRate.Size = new System.Drawing.Size(60, 20);
            this.taxRate.TabIndex = 3;
            this.taxRate.Text = "18";
            // 
            // priceBuy
            // 
            this.priceBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceBuy.Location = new System.Drawing.Point(110, 124);
            this.priceBuy.Name = "priceBuy";
            this.priceBuy.Size = new System.Drawing.Size(100, 20);
            this.priceBuy.TabIndex = 4;
            this.priceBuy.Text = "0";
            // 
            // priceBuyTaxInc
            // 
            this.priceBuyTaxInc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priceBuyTaxInc.Items.AddRange(new object[] {
            "KDV Hariç",
            "KDV Dahil"});
            this.priceBuyTaxInc.Location = new System.Drawing.Point(220, 123);
            this.priceBuyTaxInc.Name = "priceBuyTaxInc";
            this.priceBuyTaxInc.Size = new System.Drawing.Size(100, 21);
            this.priceBuyTaxInc.TabIndex = 5;
            // 
            // priceSell
            // 
            this.priceSell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceSell.Location = new System.Drawing.Point(110, 152);
            this.priceSell.Name = "priceSell";
            this.priceSell.Size = new System.Drawing.Size(100, 20);
            this.priceSell.TabIndex = 6;
            this.priceSell.Text = "0";
            // 
            // priceSellTaxInc
            // 
            this.priceSellTaxInc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priceSellTaxInc.Items.AddRange(new object[] {
            "KDV Hariç",
            "KDV Dahil"});
            this.priceSellTaxInc.Location = new System.Drawing.Point(220, 151);
            this.priceSellTaxInc.Name = "priceSellTaxInc";
            this.priceSellTaxInc.Size = new System.Drawing.Size(100, 21);
            this.priceSellTaxInc.TabIndex = 7;
            // 
            // saveButton
            // 
            this.saveButton.Image = global::NordeRix.Properties.Resources.iconmonstr_save_3_icon_16;
            this.saveButton.Location = new System.Drawing.Point(305, 185);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(85, 30);
            this.saveButton.TabIndex = 8;
            this.saveButton.Text = "Kaydet";
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // invoiceStockAddAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 227);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.code);
            this.Controls.Add(this.barcode);
            this.Controls.Add(this.productName);
            this.Controls.Add(this.taxRate);
            this.Controls.Add(this.priceBuy);
            this.Controls.Add(this.priceBuyTaxInc);
            this.Controls.Add(this.priceSell);
            this.Controls.Add(this.priceSellTaxInc);
            this.Controls.Add(this.saveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "invoiceStockAddAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Yeni Ürün Ekle";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
