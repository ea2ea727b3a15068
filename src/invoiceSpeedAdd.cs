using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NordeRix
{
    /// <summary>
    /// Quick add for the invoice lines. The typed barcode and quantity reach
    /// globalVars.invoiceAddSpeedBarcode and invoiceAddSpeedQuantity before invoiceMain's own
    /// handlers on button1 and Enter run, since these handlers are attached first.
    /// </summary>
    public class invoiceSpeedAdd : Form
    {
        public invoiceSpeedAdd()
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(invoiceSpeedAdd_KeyDown);
        }

        private void invoiceSpeedAdd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                button1_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A quantity that is not a whole number above 0 is handed on as 0, which adds nothing.
            int quantity = 0;
            int.TryParse(productQuantity.Text, out quantity);
            globalVars.invoiceAddSpeedBarcode = productBarcode.Text.Trim();
            globalVars.invoiceAddSpeedQuantity = quantity;
            productBarcode.Text = "";
            productBarcode.Focus();
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox productBarcode;
        private TextBox productQuantity;
        public Button button1;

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
            this.productBarcode = new System.Windows.Forms.TextBox();
            this.productQuantity = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Barkod / Ürün Kodu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Adet";
            // 
            // productBarcode
            // 
            this.productBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.productBarcode.Location = new System.Drawing.Point(130, 12);
            this.productBarcode.Name = "productBarcode";
            this.productBarcode.Size = new System.Drawing.Size(180, 20);
            this.productBarcode.TabIndex = 0;
            // 
            // productQuantity
            // 
            this.productQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.productQuantity.Location = new System.Drawing.Point(130, 40);
            this.productQuantity.Name = "productQuantity";
            this.productQuantity.Size = new System.Drawing.Size(60, 20);
            this.productQuantity.TabIndex = 1;
            this.productQuantity.Text = "1";
            // 
            // button1
            // 
            this.button1.Image = global::NordeRix.Properties.Resources.iconmonstr_plus_5_icon_24;
            this.button1.Location = new System.Drawing.Point(210, 66);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 34);
            this.button1.TabIndex = 2;
            this.button1.Text = "Ekle";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // invoiceSpeedAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 112);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.productBarcode);
            this.Controls.Add(this.productQuantity);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "invoiceSpeedAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hızlı Ürün Ekleme";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
