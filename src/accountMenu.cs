using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using NordeRix;

namespace NordeRix
{
    public partial class accountMenu : Form
    {
        /// <summary>
        /// This single connection is shared by the list load, the delete and rebuildStockSize; each
        /// caller opens and closes it, and rebuildStockSize expects it to be open already.
        /// </summary>
        System.Data.SQLite.SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");
        
        public accountMenu()
        {
            InitializeComponent();
            accountListViewLoad();
            accountListView.Click += new EventHandler(accountListView_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.accountMenu_FormClosing);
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
        /// <summary>
        /// The mode flag is set before the dialog is built, so it is already in place when the
        /// dialog starts.
        /// </summary>
        private void accountAddNew_Click(object sender, EventArgs e)
        {
            addNewAccount.Enabled = false;
            editAccount.Enabled = false;
            deleteAccount.Enabled = false;
            globalVars.accountMenuEditMode = false;
            accountAddNew f2 = new accountAddNew();
            f2.FormClosed += new FormClosedEventHandler(accountAddNew_FormClose);
            f2.ShowDialog();
        }
        #endregion

        private void accountEdit_Click(object sender, EventArgs e)
        {
            addNewAccount.Enabled = false;
            editAccount.Enabled = false;
            deleteAccount.Enabled = false;
            globalVars.accountMenuEditMode = true;
            accountAddNew f2 = new accountAddNew();
            f2.FormClosed += new FormClosedEventHandler(accountAddNew_FormClose);
            f2.ShowDialog();
        }

        private void accountMenuSearchButton_Click(object sender, EventArgs e)
        {
            accountListViewLoad(accountMenuSearch.Text);
        }

        #region addNewFormClose
        /// <summary>
        /// Only Add is re-enabled here. The reload clears the selection, so Edit and Delete stay
        /// off until a row is clicked again.
        /// </summary>
        private void accountAddNew_FormClose(object sender, FormClosedEventArgs e)
        {
            addNewAccount.Enabled = true;
            accountListViewLoad();
        }
        #endregion

        #region LOAD LISTVIEW
        /// <summary>
        /// An empty keyword loads every account. Otherwise the text is bound twice: once wrapped in
        /// % for a LIKE on name or code ("ab" becomes "%ab%"), and once as-is for an exact match.
        /// </summary>
        private void accountListViewLoad(string searchKeywords = "")
        {
            string whereClause = "";
            if (searchKeywords != "")
            {
                whereClause = " WHERE ( companyName LIKE @WH_searchLike OR code LIKE @WH_searchLike ) OR companyName = @WH_search OR code = @WH_search ";
            }

            accountListView.Items.Clear();
            connection.Open();
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM account " + whereClause, connection);
            if (searchKeywords != "")
            {
                command.Parameters.AddWithValue("@WH_searchLike", "%" + searchKeywords + "%");
                command.Parameters.AddWithValue("@WH_search", searchKeywords);
            }
            SQLiteDataReader reader = null;
            reader = command.ExecuteReader();
            // The order of the subitems is relied on: deleteAccount_Click reads index 0 as id, 1
            // as code and 2 as name. It must also match the column order in the designer.
            while (reader.Read())
            {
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
        /// <summary>
        /// MultiSelect is off, so SelectedItems[0] is the only selected row. The id goes into
        /// globalVars, where the edit dialog can pick it up.
        /// </summary>
        private void accountListView_Click(object sender, EventArgs e)
        {
            editAccount.Enabled = true;
            deleteAccount.Enabled = true;
            string getSelectedAccountId = accountListView.SelectedItems[0].Text;
            globalVars.accountMenuSelectedAccountId = Convert.ToInt32(getSelectedAccountId);
        }
        #endregion

        #region formClosing
        /// <summary>
        /// Resetting the globals means the next opening of the menu starts in add mode with no
        /// account selected.
        /// </summary>
        private void accountMenu_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            globalVars.accountMenuEditMode = false;
            globalVars.accountMenuSelectedAccountId = 0;
            accountAddNew f2 = new accountAddNew();
            f2.Close();
        }
        #endregion

        #region Delete
        private void deleteAccount_Click(object sender, EventArgs e)
        {
            if (accountListView.SelectedItems.Count > 0) // check if an item is selected, otherwise you'll get an exception
            {
                int selectedIndex = Convert.ToInt32(accountListView.SelectedItems[0].SubItems[0].Text.ToString());
                string accountCode = accountListView.SelectedItems[0].SubItems[1].Text.ToString();
                string selectedAccountName = accountListView.SelectedItems[0].SubItems[2].Text.ToString();
                DialogResult dialogResult = MessageBox.Show(selectedAccountName + " silmek istediğinize eminmisiniz?" + "\nBu işlem cari ile ilgili bütün faturaları ve hareketleri silecektir!", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (dialogResult == DialogResult.Yes)
                {
                    connection.Open();
                    SQLiteCommand command0 = new SQLiteCommand("SELECT * FROM invoiceDetail WHERE accountCode = @WH_accountCode ", connection);
                    command0.Parameters.AddWithValue("@WH_accountCode", accountCode);
                    SQLiteDataReader reader0 = null;
                    reader0 = command0.ExecuteReader();
                    // The detail lines are read before anything is deleted, because their document
                    // number and product id are the only link to the stock movements. This loop
                    // must run before the invoiceDetail delete below.
                    while (reader0.Read())
                    {
                        // reduce stock
                        SQLiteCommand command10 = new SQLiteCommand("DELETE FROM stockAction WHERE invoiceDocumentNumber = @WH_invoiceDocumentNumber AND stockId = @WH_stockId ", connection);
                        command10.Parameters.AddWithValue("@WH_invoiceDocumentNumber", reader0["masterDocumentNumber"].ToString());
                        command10.Parameters.AddWithValue("@WH_stockId", Convert.ToInt32(reader0["productId"]));
                        command10.ExecuteNonQuery();
                        // A product that appears on several lines is rebuilt once per line. The
                        // last rebuild reflects every removed movement.
                        rebuildStockSize(Convert.ToInt32(reader0["productId"]));
                    }
                    reader0.Close();

                    // Accounts and invoices are linked by code, not id, so the code drives every
                    // delete here.
                    SQLiteCommand command = new SQLiteCommand("DELETE FROM account WHERE code = @WH_code ", connection);
                    command.Parameters.AddWithValue("@WH_code", accountCode);
                    command.ExecuteNonQuery();

                    SQLiteCommand command2 = new SQLiteCommand("DELETE FROM invoiceMaster WHERE accountCode = @WH_accountCode ", connection);
                    command2.Parameters.AddWithValue("@WH_accountCode", accountCode);
                    command2.ExecuteNonQuery();

                    SQLiteCommand command3 = new SQLiteCommand("DELETE FROM invoiceDetail WHERE accountCode = @WH_accountCode ", connection);
                    command3.Parameters.AddWithValue("@WH_accountCode", accountCode);
                    command3.ExecuteNonQuery();

                    // The connection is closed first because accountListViewLoad opens it itself,
                    // and opening an already-open connection throws.
                    connection.Close();
                    accountListViewLoad();
                }
            }
        }


        #endregion



        #region stockSizeAction
        /// <summary>
        /// Recomputes a product's totals from scratch from its remaining stockAction rows. Example:
        /// in 10 and 5, out 4 gives stockIn 15, stockOut 4, stock 11. A stockId of 0 or less does
        /// nothing.
        /// </summary>
        private void rebuildStockSize(int stockId)
        {

            int totalStockIn = 0;
            int totalStockOut = 0;
            int totalStock = 0;

            if (stockId > 0)
            {
                SQLiteCommand command7 = new SQLiteCommand("SELECT SUM(quantityAdd) AS quantityStockIn FROM stockAction WHERE act = 'in' AND stockId = @WH_stockId ", connection);
                command7.Parameters.AddWithValue("@WH_stockId", stockId);
                SQLiteDataReader reader7 = null;
                reader7 = command7.ExecuteReader();
                // SUM always returns one row; it holds NULL when no movement matches, so that
                // total stays 0.
                reader7.Read();
                if (reader7.HasRows && !reader7.IsDBNull(0) && reader7["quantityStockIn"].ToString() != "") // Search has results. 
                {
                    totalStockIn = Convert.ToInt32(reader7["quantityStockIn"]);
                }
                reader7.Close();


                SQLiteCommand command8 = new SQLiteCommand("SELECT SUM(quantityAdd) AS quantityStockOut FROM stockAction WHERE act = 'out' AND stockId = @WH_stockId ", connection);
                command8.Parameters.AddWithValue("@WH_stockId", stockId);
                SQLiteDataReader reader8 = null;
                reader8 = command8.ExecuteReader();
                reader8.Read();
                if (reader8.HasRows && !reader8.IsDBNull(0) && reader8["quantityStockOut"].ToString() != "") // Search has results. 
                {
                    totalStockOut = Convert.ToInt32(reader8["quantityStockOut"]);
                }
                reader8.Close();

                // The total can be negative when outs exceed ins.
                totalStock = totalStockIn - totalStockOut;

                SQLiteCommand command99 = new SQLiteCommand("UPDATE stock SET stockIn = @stockIn, stockOut = @stockOut, stock = @stock  WHERE id = @WH_id ", connection);
                command99.Parameters.AddWithValue("@stockIn", totalStockIn);
                command99.Parameters.AddWithValue("@stockOut", totalStockOut);
                command99.Parameters.AddWithValue("@stock", totalStock);
                command99.Parameters.AddWithValue("@WH_id", stockId);
                try
                {
                    command99.ExecuteNonQuery();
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
