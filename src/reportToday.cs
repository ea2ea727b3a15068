/*
 * Runs one aggregate query over invoiceMaster for sell invoices whose documentDate starts with
 * today's date. It shows the count, the two totals with tax and their difference in four labels.
 * The report is built once in the constructor, so the figures do not refresh while the form stays
 * open.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace NordeRix
{
    /// <summary>
    /// Today's sales invoices: their count, total with tax, cost from the buy prices, and the
    /// difference as the earnings.
    /// </summary>
    public class reportToday : Form
    {
        SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");

        public reportToday()
        {
            InitializeComponent();
            loadReport();
        }

        private void loadReport()
        {
            // These zeros are shown only if no row comes back.
            int invoiceCount = 0;
            Double totalInTax = 0;
            Double totalBuyInTax = 0;

            connection.Open();
            // documentDate is stored as yyyy-MM-dd hh:mm:ss.ttt, so today's invoices share its
            // first ten characters.
            SQLiteCommand command = new SQLiteCommand("SELECT COUNT(id) AS invoiceCount, TOTAL(totalInTax) AS totalInTax, TOTAL(totalBuyInTax) AS totalBuyInTax " +
                                                      "FROM invoiceMaster WHERE invoiceAction = 'sell' AND substr(documentDate, 1, 10) = @WH_today ", connection);
            // DateTime.Now is local time, so "today" is the machine's calendar day, written in the
            // same yyyy-MM-dd form as the first ten characters of documentDate.
            command.Parameters.AddWithValue("@WH_today", DateTime.Now.ToString("yyyy-MM-dd"));
            SQLiteDataReader reader = command.ExecuteReader();
            reader.Read();
            // An aggregate without GROUP BY always returns one row, so HasRows is true even with
            // no invoices. SQLite's TOTAL gives 0.0 rather than NULL over no rows, so the
            // conversions below get numbers.
            if (reader.HasRows)
            {
                invoiceCount = Convert.ToInt32(reader["invoiceCount"]);
                totalInTax = Convert.ToDouble(reader["totalInTax"]);
                totalBuyInTax = Convert.ToDouble(reader["totalBuyInTax"]);
            }
            reader.Close();
            connection.Close();

            invoiceCountValue.Text = invoiceCount.ToString();
            // The pattern uses the current culture's separators and always shows two decimals:
            // 1234567.5 becomes 1,234,567.50 under an English culture and 1.234.567,50 under a
            // Turkish one, and 0 shows as 0.00.
            totalInTaxValue.Text = string.Format("{0:###,###,##0.00}", totalInTax);
            totalBuyInTaxValue.Text = string.Format("{0:###,###,##0.00}", totalBuyInTax);
            // Earnings are the sale total minus the cost, both with tax: 1500 - 1100 shows 400.00,
            // and a loss shows with a leading minus.
            earningsValue.Text = string.Format("{0:###,###,##0.00}", totalInTax - totalBuyInTax);
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label invoiceCountValue;
        private Label totalInTaxValue;
        private Label totalBuyInTaxValue;
        private Label earningsValue;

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
            this.invoiceCountValue = new System.Windows.Forms.Label();
            this.totalInTaxValue = new System.Windows.Forms.Label();
            this.totalBuyInTaxValue = new System.Windows.Forms.Label();
            this.earningsValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Satış Faturası Sayısı";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Satış Toplamı (KDV Dahil)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Text = "Maliyet (KDV Dahil)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Text = "Kazanç";
            // 
            // invoiceCountValue
            // 
            this.invoiceCountValue.Location = new System.Drawing.Point(180, 15);
            this.invoiceCountValue.Name = "invoiceCountValue";
            this.invoiceCountValue.Size = new System.Drawing.Size(120, 16);
            this.invoiceCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalInTaxValue
            // 
            this.totalInTaxValue.Location = new System.Drawing.Point(180, 43);
            this.totalInTaxValue.Name = "totalInTaxValue";
            this.totalInTaxValue.Size = new System.Drawing.Size(120, 16);
            this.totalInTaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalBuyInTaxValue
            // 
            this.totalBuyInTaxValue.Location = new System.Drawing.Point(180, 71);
            this.totalBuyInTaxValue.Name = "totalBuyInTaxValue";
            this.totalBuyInTaxValue.Size = new System.Drawing.Size(120, 16);
            this.totalBuyInTaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // earningsValue
            // 
            this.earningsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.earningsValue.Location = new System.Drawing.Point(180, 99);
            this.earningsValue.Name = "earningsValue";
            this.earningsValue.Size = new System.Drawing.Size(120, 16);
            this.earningsValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // reportToday
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.invoiceCountValue);
            this.Controls.Add(this.totalInTaxValue);
            this.Controls.Add(this.totalBuyInTaxValue);
            this.Controls.Add(this.earningsValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "reportToday";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bugün Ne Kazandım";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
