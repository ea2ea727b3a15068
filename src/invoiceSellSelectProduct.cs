/*
 * A product picker dialog for a sales invoice: it lists rows of the SQLite stock table a thousand
 * at a time, filters them by search text, and hands back the chosen product's code. Every reload
 * goes through loadListProducts, which counts the matching rows, fills the list with one page and
 * records the last page number in pagingEndNumber for the last-page button. The search box, the
 * page box and the four paging buttons all feed it and read each other's text, so the search box
 * text and the page box together decide what is shown. Choosing a row stores its code in
 * globalVars.invoiceSellSelectProduct_productCode and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace NordeRix
{
    public class invoiceSellSelectProduct : Form
    {
        /// <summary>
        /// Shared by every reload: loadListProducts opens it for its two queries and closes it at
        /// the end, and closing the form closes it as well.
        /// </summary>
        SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");
        /// <summary>
        /// Receives the message and stack trace when reading the product rows fails.
        /// </summary>
        logAction LogAction = new logAction();
        /// <summary>
        /// The 1-based number of the last page, set by each reload for the last-page button.
        /// </summary>
        int pagingEndNumber = 1;
        public invoiceSellSelectProduct()
        {
            // Must run before loadListProducts, which reads the page box and fills the list view
            // that it creates; the first load shows page 1 with no filter.
            InitializeComponent();
            loadListProducts();
            this.KeyPreview = true; // Form'da akitf bir KeyDown events bulunmaktadır.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.invoiceSellSelectProduct_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.invoiceSellSelectProduct_FormClosing);
        }

        /// <summary>
        /// Enter takes the selected row as a double-click would, which works because KeyPreview
        /// lets the form see keys meant for its controls; Escape closes without storing a product
        /// code.
        /// </summary>
        private void invoiceSellSelectProduct_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.productListView_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// The page box as a number. Empty text, or text that is not a whole number, counts as the
        /// first page.
        /// </summary>
        private int pagingNumberValue()
        {
            int pagingNumberInt;
            // Zero and negative values pass through as they are, e.g. "0" returns 0; only text
            // that does not parse falls back to 1.
            if (int.TryParse(pagingNumber.Text, out pagingNumberInt))
            {
                return pagingNumberInt;
            }
            return 1;
        }
        /// <summary>
        /// pagingNumber is 1-based and pagingPage is 0-based. An empty box, text that is not a
        /// number, "1" or anything below gives page 0.
        /// </summary>
        private void loadListProducts(string searchKeywords = "")
        {

            int pagingPage = 0;
            int pagingRowCount = 1;
            int pagingTotalRow = 0;
            int pagingStart = 0;
            // Rows per page; it sets both the query's LIMIT count and the step between page
            // offsets.
            int pagingLimit = 1000;

            if (pagingNumber.Text != "")
            {
                // Worked case: a box of "3" gives pagingPage 2, so pagingStart becomes 2000 and
                // the query reads rows 2001 to 3000.
                if (pagingNumberValue() > 1)
                {
                    pagingPage = pagingNumberValue() - 1;
                }
            }

            string searchKeywordsSQL = "";
            if (searchKeywords != "")
            {
                // Substring match on product name or code, plus exact match on name, code or
                // barcode; the barcode is only matched whole.
                searchKeywordsSQL = " WHERE ( productname LIKE @searchKeyowrdsLike OR code LIKE @searchKeyowrdsLike ) OR productname = @searchKeyowrds OR code = @searchKeyowrds OR barcode = @searchKeyowrds ";
            }


            //GETTING TOTAL ROW COUNT
            connection.Open();
            SQLiteCommand command = new SQLiteCommand("SELECT COUNT(id) AS totalRow FROM stock " + searchKeywordsSQL + " ", connection);
            // Binds the same values as the page query below, so the count covers the same rows
            // that the list shows.
            if (searchKeywords != "")
            {
                command.Parameters.AddWithValue("@searchKeyowrds", searchKeywords);
                command.Parameters.AddWithValue("@searchKeyowrdsLike", "%" + searchKeywords + "%");
            }
            SQLiteDataReader dataReader = command.ExecuteReader();
            // COUNT returns one row, so this single Read positions the reader on it.
            dataReader.Read();
            if (dataReader.HasRows)
            {
                // Integer division, so 2500 matching rows give 2 here; this figure only feeds the
                // label text.
                pagingRowCount = Convert.ToInt32(dataReader["totalRow"].ToString()) / pagingLimit;
                pagingTotalRow = Convert.ToInt32(dataReader["totalRow"].ToString());
                pagingStart = pagingLimit * pagingPage;
                // 2500 rows make three pages; no rows still leave page 1.
                pagingEndNumber = Math.Max(1, (pagingTotalRow + pagingLimit - 1) / pagingLimit);
            }
            dataReader.Close();
            //END GETTING TOTAL ROW COUNT



            pagingDetail.Text = "Sayfa : " + pagingPage + " / " + pagingRowCount.ToString() + ",  Toplam kayıt : " + pagingTotalRow.ToString();


            // Cleared before the page query so a failed read leaves only this query's rows.
            productListView.Items.Clear();

            // SQLite reads LIMIT a, b as offset a and count b.
            command = new SQLiteCommand("SELECT * FROM stock " + searchKeywordsSQL + " LIMIT @limitStart, @limitLimit ", connection);
            command.Parameters.AddWithValue("@limitStart", pagingStart);
            command.Parameters.AddWithValue("@limitLimit", pagingLimit);
            if (searchKeywords != "")
            {
                command.Parameters.AddWithValue("@searchKeyowrds", searchKeywords);
                command.Parameters.AddWithValue("@searchKeyowrdsLike", "%" + searchKeywords + "%");
            }
            // Reset so the catch block can tell whether ExecuteReader got as far as returning a
            // reader.
            dataReader = null;
            // A read error keeps the rows read so far, closes the reader and goes to the log. The
            // connection is still closed after the block.
            try
            {
                dataReader = command.ExecuteReader();
                while (dataReader.Read())
                {
                    double priceBuy = Convert.ToDouble(dataReader["priceBuy"].ToString());
                    double priceSell = Convert.ToDouble(dataReader["priceSell"].ToString());


                    ListViewItem item = new ListViewItem(dataReader["code"].ToString());
                    item.SubItems.Add(dataReader["productname"].ToString());
                    item.SubItems.Add(dataReader["taxRate"].ToString());
                    // Prices are grouped and shown with two decimals under the current culture,
                    // e.g. 1234.5 appears as 1,234.50 where the comma groups thousands.
                    item.SubItems.Add(String.Format("{0:###,###,###,##0.00}", priceBuy));
                    item.SubItems.Add(String.Format("{0:###,###,###,##0.00}", priceSell));
                    // Sub-item order matches the column headers; the code stays first because
                    // productListView_Click reads sub-item 0.
                    item.SubItems.Add(dataReader["stock"].ToString());

                    productListView.Items.Add(item);
                }
                dataReader.Close();
            }
            catch (Exception e)
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
                LogAction.LogWrite(e.Message + "\r\n" + e.StackTrace, "SQLite [stock, Select]");
            }

            connection.Close();

        }

        /// <summary>
        /// Reached by double-click, the select button and the Enter key. The code column of the
        /// first selected row becomes the dialog's result through the global field; without a
        /// selection a message is shown and the form stays open.
        /// </summary>
        private void productListView_Click(object sender, EventArgs e)
        {
            if (productListView.SelectedItems.Count > 0)
            {
                string productCode = productListView.SelectedItems[0].SubItems[0].Text;
                globalVars.invoiceSellSelectProduct_productCode = productCode;
                this.Close();
            }
            else
            {
                MessageBox.Show("Seçim yapılmadı!");
            }
        }

        /// <summary>
        /// Closes without storing a product code.
        /// </summary>
        private void productListSelectButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Also wired to productSearchText.TextChanged, so every edit re-queries. A search starts
        /// on the first page, and the paging controls reload with the text in the search box.
        /// </summary>
        private void productSearchButton_Click(object sender, EventArgs e)
        {
            string searchKeywords = "";
            if (productSearchText.Text != "")
            {
                searchKeywords = productSearchText.Text;
            }
            // When the box held another value, this change raises pagingNumber_TextChanged, which
            // reloads with the search box text before the call below.
            pagingNumber.Text = "1";
            // Page 1 has nothing before it, so the first and previous buttons are disabled.
            pagingFirst.Enabled = false;
            pagingPrevious.Enabled = false;
            loadListProducts(searchKeywords);
        }

        private void pagingNumber_TextChanged(object sender, EventArgs e)
        {
            // Typing a page number reloads straight away; text that is not a number shows page 1.
            loadListProducts(productSearchText.Text);
        }

        private void pagingFirst_Click(object sender, EventArgs e)
        {
            pagingNumber.Text = "1";
            pagingFirst.Enabled = false;
            pagingPrevious.Enabled = false;
            loadListProducts(productSearchText.Text);
        }

        private void pagingPrevious_Click(object sender, EventArgs e)
        {
            // Only steps back from pages above 1, e.g. "3" becomes "2"; the text change itself
            // also triggers a reload.
            if (pagingNumberValue() > 1)
            {
                pagingNumber.Text = (pagingNumberValue() - 1).ToString();

                loadListProducts(productSearchText.Text);

                // Reads the value just written, so landing on page 1 disables first and previous,
                // and any other page enables them.
                if (pagingNumberValue() == 1)
                {
                    pagingFirst.Enabled = false;
                    pagingPrevious.Enabled = false;
                }
                else
                {
                    pagingFirst.Enabled = true;
                    pagingPrevious.Enabled = true;
                }
            }
        }

        private void pagingNext_Click(object sender, EventArgs e)
        {
            // Runs from any page of 1 or more, e.g. "4" becomes "5".
            if (pagingNumberValue() > 0)
            {
                pagingNumber.Text = (pagingNumberValue() + 1).ToString();
                loadListProducts(productSearchText.Text);

                if (pagingNumberValue() == 1)
                {
                    pagingFirst.Enabled = false;
                    pagingPrevious.Enabled = false;
                }
                else
                {
                    pagingFirst.Enabled = true;
                    pagingPrevious.Enabled = true;
                }
            }
        }

        private void pagingEnd_Click(object sender, EventArgs e)
        {
            if (pagingNumberValue() > 0)
            {
                // This jumps to the last page counted by the last reload.
                pagingNumber.Text = pagingEndNumber.ToString();
                loadListProducts(productSearchText.Text);

                if (pagingNumberValue() == 1)
                {
                    pagingFirst.Enabled = false;
                    pagingPrevious.Enabled = false;
                }
                else
                {
                    pagingFirst.Enabled = true;
                    pagingPrevious.Enabled = true;
                }
            }
        }



        private void invoiceSellSelectProduct_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the shared connection when the form closes, whatever state a reload left it
            // in.
            connection.Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Columns in order are code, name, tax rate, buy price, sell price and stock, matching the
        /// sub-items loadListProducts adds; columnHeader6 is the stock column although it is
        /// declared first.
        /// </summary>
        private System.Windows.Forms.ListView productListView;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button productListSelectButton;
        private System.Windows.Forms.Button productSearchButton;
        /// <summary>
        /// Each text change runs productSearchButton_Click, so typing searches without pressing the
        /// button.
        /// </summary>
        private System.Windows.Forms.TextBox productSearchText;
        private System.Windows.Forms.Button pagingEnd;
        private System.Windows.Forms.Button pagingNext;
        private System.Windows.Forms.Button pagingPrevious;
        private System.Windows.Forms.Button pagingFirst;
        private System.Windows.Forms.Label pagingDetail;
        /// <summary>
        /// Holds the 1-based page number; it starts at "1" and every change reloads the list.
        /// </summary>
        private System.Windows.Forms.TextBox pagingNumber;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Here pagingNumber's Text is set before its TextChanged handler is attached, so building
        /// the form does not load anything; the constructor does the first load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(invoiceSellSelectProduct));
            this.productListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.productSearchText = new System.Windows.Forms.TextBox();
            this.pagingDetail = new System.Windows.Forms.Label();
            this.pagingNumber = new System.Windows.Forms.TextBox();
            this.pagingFirst = new System.Windows.Forms.Button();
            this.pagingPrevious = new System.Windows.Forms.Button();
            this.pagingNext = new System.Windows.Forms.Button();
            this.pagingEnd = new System.Windows.Forms.Button();
            this.productSearchButton = new System.Windows.Forms.Button();
            this.productListSelectButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // productListView
            // 
            this.productListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.productListView.FullRowSelect = true;
            this.productListView.GridLines = true;
            this.productListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.productListView.HideSelection = false;
            this.productListView.Location = new System.Drawing.Point(12, 47);
            this.productListView.Name = "productListView";
            this.productListView.Size = new System.Drawing.Size(616, 280);
            this.productListView.TabIndex = 0;
            this.productListView.UseCompatibleStateImageBehavior = false;
            this.productListView.View = System.Windows.Forms.View.Details;
            this.productListView.DoubleClick += new System.EventHandler(this.productListView_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Ürün Kodu";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Ürün Adı";
            this.columnHeader2.Width = 250;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "KDV%";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Alış Fiyatı";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 70;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Satış Fiyatı";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 70;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Stok";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 50;
            // 
            // productSearchText
            // 
            this.productSearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.productSearchText.Location = new System.Drawing.Point(13, 15);
            this.productSearchText.Name = "productSearchText";
            this.productSearchText.Size = new System.Drawing.Size(558, 22);
            this.productSearchText.TabIndex = 3;
            this.productSearchText.TextChanged += new System.EventHandler(this.productSearchButton_Click);
            // 
            // pagingDetail
            // 
            this.pagingDetail.AutoSize = true;
            this.pagingDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.pagingDetail.Location = new System.Drawing.Point(212, 343);
            this.pagingDetail.Name = "pagingDetail";
            this.pagingDetail.Size = new System.Drawing.Size(139, 16);
            this.pagingDetail.TabIndex = 8;
            this.pagingDetail.Text = "Sayfa : 1/1, Toplam : 1";
            // 
            // pagingNumber
            // 
            this.pagingNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pagingNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.pagingNumber.Location = new System.Drawing.Point(84, 335);
            this.pagingNumber.Name = "pagingNumber";
            this.pagingNumber.Size = new System.Drawing.Size(50, 26);
            this.pagingNumber.TabIndex = 9;
            this.pagingNumber.Text = "1";
            this.pagingNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pagingNumber.TextChanged += new System.EventHandler(this.pagingNumber_TextChanged);
            // 
            // pagingFirst
            // 
            this.pagingFirst.Image = global::NordeRix.Properties.Resources.rewind_5_icon_16;
            this.pagingFirst.Location = new System.Drawing.Point(12, 333);
            this.pagingFirst.Name = "pagingFirst";
            this.pagingFirst.Size = new System.Drawing.Size(30, 30);
            this.pagingFirst.TabIndex = 7;
            this.pagingFirst.UseVisualStyleBackColor = true;
            this.pagingFirst.Click += new System.EventHandler(this.pagingFirst_Click);
            // 
            // pagingPrevious
            // 
            this.pagingPrevious.Image = global::NordeRix.Properties.Resources.rewind_icon_16;
            this.pagingPrevious.Location = new System.Drawing.Point(48, 333);
            this.pagingPrevious.Name = "pagingPrevious";
            this.pagingPrevious.Size = new System.Drawing.Size(30, 30);
            this.pagingPrevious.TabIndex = 6;
            this.pagingPrevious.UseVisualStyleBackColor = true;
            this.pagingPrevious.Click += new System.EventHandler(this.pagingPrevious_Click);
            // 
            // pagingNext
            // 
            this.pagingNext.Image = global::NordeRix.Properties.Resources.fast_forward_icon_16;
            this.pagingNext.Location = new System.Drawing.Point(140, 333);
            this.pagingNext.Name = "pagingNext";
            this.pagingNext.Size = new System.Drawing.Size(30, 30);
            this.pagingNext.TabIndex = 5;
            this.pagingNext.UseVisualStyleBackColor = true;
            this.pagingNext.Click += new System.EventHandler(this.pagingNext_Click);
            // 
            // pagingEnd
            // 
            this.pagingEnd.Image = global::NordeRix.Properties.Resources.fast_forward_5_icon_16;
            this.pagingEnd.Location = new System.Drawing.Point(176, 333);
            this.pagingEnd.Name = "pagingEnd";
            this.pagingEnd.Size = new System.Drawing.Size(30, 30);
            this.pagingEnd.TabIndex = 4;
            this.pagingEnd.UseVisualStyleBackColor = true;
            this.pagingEnd.Click += new System.EventHandler(this.pagingEnd_Click);
            // 
            // productSearchButton
            // 
            this.productSearchButton.Image = global::NordeRix.Properties.Resources.iconmonstr_magnifier_3_icon_16;
            this.productSearchButton.Location = new System.Drawing.Point(577, 11);
            this.productSearchButton.Name = "productSearchButton";
            this.productSearchButton.Size = new System.Drawing.Size(51, 30);
            this.productSearchButton.TabIndex = 2;
            this.productSearchButton.Text = "Ara";
            this.productSearchButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.productSearchButton.UseVisualStyleBackColor = true;
            this.productSearchButton.Click += new System.EventHandler(this.productSearchButton_Click);
            // 
            // productListSelectButton
            // 
            this.productListSelectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.productListSelectButton.Image = global::NordeRix.Properties.Resources.iconmonstr_check_mark_10_icon_16;
            this.productListSelectButton.Location = new System.Drawing.Point(554, 333);
            this.productListSelectButton.Name = "productListSelectButton";
            this.productListSelectButton.Size = new System.Drawing.Size(74, 30);
            this.productListSelectButton.TabIndex = 1;
            this.productListSelectButton.Text = "Seç";
            this.productListSelectButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.productListSelectButton.UseVisualStyleBackColor = true;
            this.productListSelectButton.Click += new System.EventHandler(this.productListView_Click);
            // 
            // invoiceSellSelectProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 373);
            this.Controls.Add(this.pagingNumber);
            this.Controls.Add(this.pagingDetail);
            this.Controls.Add(this.pagingFirst);
            this.Controls.Add(this.pagingPrevious);
            this.Controls.Add(this.pagingNext);
            this.Controls.Add(this.pagingEnd);
            this.Controls.Add(this.productSearchText);
            this.Controls.Add(this.productSearchButton);
            this.Controls.Add(this.productListSelectButton);
            this.Controls.Add(this.productListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "invoiceSellSelectProduct";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ürün Seçimi";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
