/*
 * A form that lists rows of the account table, filters them by a search text, opens the
 * accountAddNew dialog for adding or editing, and deletes an account together with its invoices
 * and stock movements. The selected account id and the add/edit flag reach the dialog through
 * globalVars: a list click sets the id, each button sets the flag before opening the dialog, and
 * closing the menu resets both. All queries share the one connection field, which each top-level
 * method opens and closes itself.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;

namespace NordeRix
{
    public partial class accountMenu : Form
    {
        /// <summary>
        /// rebuildStockSize does not open this connection and relies on deleteAccount_Click having
        /// it open.
        /// </summary>
        System.Data.SQLite.SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");
        
        public accountMenu()
        {
            InitializeComponent();
            accountListViewLoad();
            accountListView.Click += new EventHandler(accountListView_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.accountMenu_FormClosing);
            // With KeyPreview on, the form sees keys before the focused control, so Escape closes
            // the menu even while the search box has focus.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(accountAddNew_KeyDown);
        }

        private void accountAddNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        #region addNewClick
        private void accountAddNew_Click(object sender, EventArgs e)
        {
            // All three buttons stay disabled while the dialog is open. On close only
            // addNewAccount is re-enabled, because the reload clears the selection and edit/delete
            // wait for a new list click.
            addNewAccount.Enabled = false;
            editAccount.Enabled = false;
            deleteAccount.Enabled = false;
            // false marks add mode. The edit handler sets true, and the flag is set before the
            // dialog is constructed.
            globalVars.accountMenuEditMode = false;
            accountAddNew accountAddNewDialog = new accountAddNew();
            accountAddNewDialog.FormClosed += new FormClosedEventHandler(accountAddNew_FormClose);
            accountAddNewDialog.ShowDialog();
        }
        #endregion

        private void accountEdit_Click(object sender, EventArgs e)
        {
            addNewAccount.Enabled = false;
            editAccount.Enabled = false;
            deleteAccount.Enabled = false;
            // Editing works on globalVars.accountMenuSelectedAccountId, which is set by the last
            // list click.
            globalVars.accountMenuEditMode = true;
            accountAddNew accountAddNewDialog = new accountAddNew();
            accountAddNewDialog.FormClosed += new FormClosedEventHandler(accountAddNew_FormClose);
            accountAddNewDialog.ShowDialog();
        }

        private void accountMenuSearchButton_Click(object sender, EventArgs e)
        {
            // An empty search box reloads every account, since the default empty keyword skips the
            // WHERE clause.
            accountListViewLoad(accountMenuSearch.Text);
        }

        #region addNewFormClose
        private void accountAddNew_FormClose(object sender, FormClosedEventArgs e)
        {
            addNewAccount.Enabled = true;
            accountListViewLoad();
        }
        #endregion

        #region LOAD LISTVIEW
        private void accountListViewLoad(string searchKeywords = "")
        {
            string whereClause = "";
            if (searchKeywords != "")
            {
                // For keyword "abc", @WH_searchLike becomes "%abc%" and matches companyName or
                // code containing it. The exact-match terms accept a field equal to "abc".
                whereClause = " WHERE ( companyName LIKE @WH_searchLike OR code LIKE @WH_searchLike ) OR companyName = @WH_search OR code = @WH_search ";
            }

            // Items are cleared first, so each call replaces the list rather than appending to it.
            accountListView.Items.Clear();
            connection.Open();
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM account " + whereClause, connection);
            if (searchKeywords != "")
            {
                // The keyword is bound as a parameter, not concatenated into the SQL text.
                command.Parameters.AddWithValue("@WH_searchLike", "%" + searchKeywords + "%");
                command.Parameters.AddWithValue("@WH_search", searchKeywords);
            }
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // The row's text is the id, which accountListView_Click parses back to an integer.
                // The sub-items follow the designer's column order: code, company, contact, phone,
                // mobile, added-by.
                ListViewItem row = new ListViewItem(reader["id"].ToString());
                row.SubItems.Add(reader["code"].ToString());
                row.SubItems.Add(reader["companyName"].ToString());
                row.SubItems.Add(reader["authorizedPersonel"].ToString());
                row.SubItems.Add(reader["phone"].ToString());
                row.SubItems.Add(reader["phoneMobile"].ToString());
                row.SubItems.Add(reader["addMemberName"].ToString());
                accountListView.Items.Add(row);
            }
            reader.Close();
            connection.Close();
        }
        #endregion

        #region listViewClick
        private void accountListView_Click(object sender, EventArgs e)
        {
            editAccount.Enabled = true;
            deleteAccount.Enabled = true;
            // The id column text is converted to an int and stored globally for the edit dialog.
            string getSelectedAccountId = accountListView.SelectedItems[0].Text;
            globalVars.accountMenuSelectedAccountId = Convert.ToInt32(getSelectedAccountId);
        }
        #endregion

        #region formClosing
        private void accountMenu_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Resetting here means the next menu starts in add mode with no account selected.
            globalVars.accountMenuEditMode = false;
            globalVars.accountMenuSelectedAccountId = 0;
        }
        #endregion

        #region Delete
        private void deleteAccount_Click(object sender, EventArgs e)
        {
            if (accountListView.SelectedItems.Count > 0) // check if an item is selected, otherwise you'll get an exception
            {
                // Sub-item 1 is the account code and sub-item 2 the company name. Related rows are
                // found by code, not by id.
                string accountCode = accountListView.SelectedItems[0].SubItems[1].Text;
                string selectedAccountName = accountListView.SelectedItems[0].SubItems[2].Text;
                DialogResult dialogResult = MessageBox.Show(selectedAccountName + " silmek istediğinize eminmisiniz?" + "\nBu işlem cari ile ilgili bütün faturaları ve hareketleri silecektir!", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (dialogResult == DialogResult.Yes)
                {
                    connection.Open();
                    SQLiteCommand selectInvoiceDetailCommand = new SQLiteCommand("SELECT * FROM invoiceDetail WHERE accountCode = @WH_accountCode ", connection);
                    selectInvoiceDetailCommand.Parameters.AddWithValue("@WH_accountCode", accountCode);
                    SQLiteDataReader invoiceDetailReader = selectInvoiceDetailCommand.ExecuteReader();
                    // For each invoice line of the account, the matching stock movements (same
                    // document number and product) are deleted and that product's totals are
                    // recomputed. A product on several lines is recomputed once per line.
                    while (invoiceDetailReader.Read())
                    {
                        // reduce stock
                        SQLiteCommand deleteStockActionCommand = new SQLiteCommand("DELETE FROM stockAction WHERE invoiceDocumentNumber = @WH_invoiceDocumentNumber AND stockId = @WH_stockId ", connection);
                        deleteStockActionCommand.Parameters.AddWithValue("@WH_invoiceDocumentNumber", invoiceDetailReader["masterDocumentNumber"].ToString());
                        deleteStockActionCommand.Parameters.AddWithValue("@WH_stockId", Convert.ToInt32(invoiceDetailReader["productId"]));
                        deleteStockActionCommand.ExecuteNonQuery();
                        rebuildStockSize(Convert.ToInt32(invoiceDetailReader["productId"]));
                    }
                    // The reader must be closed before the deletes below. invoiceDetail rows are
                    // removed last because the loop above needed them.
                    invoiceDetailReader.Close();

                    SQLiteCommand deleteAccountCommand = new SQLiteCommand("DELETE FROM account WHERE code = @WH_code ", connection);
                    deleteAccountCommand.Parameters.AddWithValue("@WH_code", accountCode);
                    deleteAccountCommand.ExecuteNonQuery();

                    SQLiteCommand deleteInvoiceMasterCommand = new SQLiteCommand("DELETE FROM invoiceMaster WHERE accountCode = @WH_accountCode ", connection);
                    deleteInvoiceMasterCommand.Parameters.AddWithValue("@WH_accountCode", accountCode);
                    deleteInvoiceMasterCommand.ExecuteNonQuery();

                    SQLiteCommand deleteInvoiceDetailCommand = new SQLiteCommand("DELETE FROM invoiceDetail WHERE accountCode = @WH_accountCode ", connection);
                    deleteInvoiceDetailCommand.Parameters.AddWithValue("@WH_accountCode", accountCode);
                    deleteInvoiceDetailCommand.ExecuteNonQuery();

                    connection.Close();
                    // The reload runs after Close because accountListViewLoad opens the connection
                    // itself.
                    accountListViewLoad();
                }
            }
        }


        #endregion



        #region stockSizeAction
        /// <summary>
        /// Rebuilds a product's totals from all of its stockAction rows: stockIn is the sum of 'in'
        /// quantities, stockOut the sum of 'out' quantities, and stock their difference. A stockId
        /// of zero or less changes nothing.
        /// </summary>
        private void rebuildStockSize(int stockId)
        {

            int totalStockIn = 0;
            int totalStockOut = 0;
            int totalStock = 0;

            if (stockId > 0)
            {
                SQLiteCommand stockInCommand = new SQLiteCommand("SELECT SUM(quantityAdd) AS quantityStockIn FROM stockAction WHERE act = 'in' AND stockId = @WH_stockId ", connection);
                stockInCommand.Parameters.AddWithValue("@WH_stockId", stockId);
                SQLiteDataReader stockInReader = stockInCommand.ExecuteReader();
                stockInReader.Read();
                // SUM over no matching rows still returns one row holding NULL, so the IsDBNull
                // test leaves the total at 0.
                if (stockInReader.HasRows && !stockInReader.IsDBNull(0) && stockInReader["quantityStockIn"].ToString() != "") // Search has results. 
                {
                    totalStockIn = Convert.ToInt32(stockInReader["quantityStockIn"]);
                }
                stockInReader.Close();


                SQLiteCommand stockOutCommand = new SQLiteCommand("SELECT SUM(quantityAdd) AS quantityStockOut FROM stockAction WHERE act = 'out' AND stockId = @WH_stockId ", connection);
                stockOutCommand.Parameters.AddWithValue("@WH_stockId", stockId);
                SQLiteDataReader stockOutReader = stockOutCommand.ExecuteReader();
                stockOutReader.Read();
                if (stockOutReader.HasRows && !stockOutReader.IsDBNull(0) && stockOutReader["quantityStockOut"].ToString() != "") // Search has results. 
                {
                    totalStockOut = Convert.ToInt32(stockOutReader["quantityStockOut"]);
                }
                stockOutReader.Close();

                // Example: 'in' rows of 10 and 5 and one 'out' row of 4 give stockIn 15, stockOut
                // 4 and stock 11.
                totalStock = totalStockIn - totalStockOut;

                SQLiteCommand stockUpdateCommand = new SQLiteCommand("UPDATE stock SET stockIn = @stockIn, stockOut = @stockOut, stock = @stock  WHERE id = @WH_id ", connection);
                stockUpdateCommand.Parameters.AddWithValue("@stockIn", totalStockIn);
                stockUpdateCommand.Parameters.AddWithValue("@stockOut", totalStockOut);
                stockUpdateCommand.Parameters.AddWithValue("@stock", totalStock);
                stockUpdateCommand.Parameters.AddWithValue("@WH_id", stockId);
                // Any exception from the update is caught and ignored, so the deletion loop in the
                // caller continues.
                try
                {
                    stockUpdateCommand.ExecuteNonQuery();
                }
                catch
                {
                    // DO NOT REMOVE, STOCK ACTION MAY NOT EXISTS
                }
            }

        }

        #endregion
    }
}
