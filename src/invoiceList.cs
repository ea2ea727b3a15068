/*
 * Shows the invoice headers of the current invoice action in a single-select list and lets the
 * user pick one, passing the choice back through globalVars.invoiceSelectedId. The constructor
 * opens the connection and fills the list once. Double-click, the select button and the Return key
 * all go through the same selection handler, while Escape closes without picking. Closing the form
 * closes the connection.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace NordeRix
{
    /// <summary>
    /// Lists the invoices of the current invoice action for picking one.
    /// </summary>
    public partial class invoiceList : Form
    {
        /// <summary>
        /// Built from the same globalVars source and password strings as the connection in
        /// parameterList.
        /// </summary>
        SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");

        public invoiceList()
        {
            InitializeComponent();
            // Opened here because loadListInvoice, called below, runs on this connection and does
            // not open it itself.
            this.connection.Open();
            // KeyPreview lets the form see Return and Escape before the focused list view or
            // button handles them.
            this.KeyPreview = true;

            this.KeyDown += new System.Windows.Forms.KeyEventHandler(invoiceList_KeyDown);

            loadListInvoice();

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(invoiceList_FormClosing);
        }
        
        private void invoiceList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return reuses the click handler, so it needs a selected row just as a
                // double-click does.
                loadListViewCell_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape leaves globalVars.invoiceSelectedId unchanged, so no new invoice is
                // picked.
                this.Close();
            }
        }

        #region Load functions
        /// <summary>
        /// Load invoice list
        /// </summary>
        private void loadListInvoice(string searchKeywords = "")
        {
            string whereSearch = "";
            if (searchKeywords != "")
            {
                whereSearch = " AND ( productname LIKE @WH_searchKeywordsLike OR code LIKE @WH_searchKeywordsLike ) OR productname = @WH_searchKeywords OR code = @WH_searchKeywords OR barcode = @searchKeywords ";
            }

            this.invoiceListView.Items.Clear();
            // Sorting by id descending puts the highest ids, the newest rows, at the top.
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM invoiceMaster WHERE invoiceAction = @WH_invoiceAction " + whereSearch + " ORDER BY id DESC", this.connection);
            command.Parameters.AddWithValue("@WH_invoiceAction", globalVars.invoiceMainAction);
            if (searchKeywords != "")
            {
                command.Parameters.AddWithValue("@WH_searchKeywords", searchKeywords);
                command.Parameters.AddWithValue("@WH_searchKeywordsLike", "%" + searchKeywords + "%");
            }
            SQLiteDataReader reader = null;
            // CloseConnection makes the reader's Close at the end also close this.connection.
            reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            while (reader.Read())
            {
                // Columns are read through ToString and then converted, so a NULL or unparsable
                // value throws and stops the fill.
                double totalInTax = Convert.ToDouble(reader["totalInTax"].ToString());
                DateTime documentDate = Convert.ToDateTime(reader["documentDate"].ToString());
                DateTime dateAdd = Convert.ToDateTime(reader["dateAdd"].ToString());

                // The id becomes the item's own text, which is SubItems[0], the value the
                // selection handler reads back.
                ListViewItem lvi = new ListViewItem(reader["id"].ToString());
                lvi.SubItems.Add(reader["documentNumber"].ToString());
                lvi.SubItems.Add(reader["accountName"].ToString());
                lvi.SubItems.Add(documentDate.ToString("dd.MM.yyyy"));
                lvi.SubItems.Add(dateAdd.ToString("dd.MM.yyyy HH:mm:ss"));
                // The pattern forces two decimals and at least one integer digit, with digit
                // grouping. Under en-US separators, 1234567.5 shows as 1,234,567.50 and 0.5 shows
                // as 0.50.
                lvi.SubItems.Add(String.Format("{0:###,###,###,##0.00}", totalInTax));
                this.invoiceListView.Items.Add(lvi);
            }
            reader.Close();
        }

        /// <summary>
        /// Click Selection Information
        /// </summary>
        private void loadListViewCell_Click(object sender, EventArgs e)
        {
            if (invoiceListView.SelectedItems.Count > 0)
            {
                string selectId = invoiceListView.SelectedItems[0].SubItems[0].Text;
                globalVars.invoiceSelectedId = Convert.ToInt32(selectId);
                this.Close();
            }
            else
            {
                MessageBox.Show("Seçim yapılmadı!");
            }
        }
        #endregion
        
        private void invoiceList_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.connection.Close();
        }
    }
}
