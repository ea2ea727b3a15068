/*
 * Exports every row of the stock table, ordered by code, to a time-stamped XML file under upload/
 * and reports the outcome in resultLabel. Each row becomes a product element with one child
 * element per selected column. When the table is empty no file is written and no upload is tried.
 * Otherwise the upload runs only when globalVars.internetConnection is set, and the label reports
 * whether ftpUploadFile returned true.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace NordeRix
{
    /// <summary>
    /// Writes the products for sale as an XML file under upload/ and, when online, sends it with
    /// companyInfo's FTP upload.
    /// </summary>
    public class onlineSale : Form
    {
        SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");

        public onlineSale()
        {
            InitializeComponent();
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            // The yyyyMMddHHmmss stamp is fourteen digits, so two clicks within the same second
            // produce the same name. The upload folder must already exist relative to the working
            // directory, because XmlWriter.Create does not create it.
            String fileName = "upload/onlineSale_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
            int productCount = 0;
            connection.Open();
            SQLiteCommand command = new SQLiteCommand("SELECT code, barcode, productName, taxRate, priceSell, priceSellTaxInc, stock FROM stock ORDER BY code ", connection);
            SQLiteDataReader reader = command.ExecuteReader();
            // The file is created only when rows exist, which leaves productCount at 0 for an
            // empty table.
            if (reader.HasRows)
            {
                // Disposing the writer at the end of the using block flushes and closes the file
                // before ftpUploadFile is handed its name.
                using (XmlWriter writer = XmlWriter.Create(fileName))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("onlineSale");
                    while (reader.Read())
                    {
                        productCount++;
                        writer.WriteStartElement("product");
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Column names become element names, for example priceSell.
                            // InvariantCulture always writes a dot as the decimal separator, so
                            // 12,5 under a Turkish locale is written as 12.5. A NULL column
                            // becomes an empty element.
                            writer.WriteElementString(reader.GetName(i), Convert.ToString(reader[i], System.Globalization.CultureInfo.InvariantCulture));
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
            }
            reader.Close();
            connection.Close();

            if (productCount == 0)
            {
                resultLabel.Text = "Satışa çıkacak ürün yok, dosya yazılmadı.";
                return;
            }
            // The offline message stays only when no upload is attempted.
            String sendStatus = "İnternet bağlantısı yok, dosya gönderilmedi.";
            if (globalVars.internetConnection)
            {
                sendStatus = companyInfo.ftpUploadFile(fileName) ? "Dosya gönderildi." : "Dosya gönderilemedi.";
            }
            resultLabel.Text = productCount + " ürün yazıldı. " + sendStatus;
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private Label label1;
        private Button sendButton;
        private Label resultLabel;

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
            this.sendButton = new System.Windows.Forms.Button();
            this.resultLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 30);
            this.label1.Text = "Stoktaki ürünler satış fiyatları ile online satış için gönderilir.";
            // 
            // sendButton
            // 
            this.sendButton.Image = global::NordeRix.Properties.Resources.iconmonstr_refresh_2_icon_16;
            this.sendButton.Location = new System.Drawing.Point(12, 48);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(150, 30);
            this.sendButton.TabIndex = 0;
            this.sendButton.Text = "Ürünleri Gönder";
            this.sendButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // resultLabel
            // 
            this.resultLabel.Location = new System.Drawing.Point(12, 88);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new System.Drawing.Size(360, 30);
            // 
            // onlineSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.resultLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "onlineSale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Online Satış İşlemleri";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
