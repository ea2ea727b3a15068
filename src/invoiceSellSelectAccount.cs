/*
 * Lists rows of the SQLite account table in a two-column ListView, filters them as the user types,
 * and passes the chosen account code back through globalVars.invoiceSellSelectAccount_accountCode
 * before closing. The constructor builds the controls, fills the list unfiltered, then hooks the
 * hotkeys. Typing in the search box and the search button both reload through accountListViewLoad,
 * while double-click, the select button and Enter all go to accountListView_Click. One connection
 * field is shared: it is opened and closed around each load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;

namespace NordeRix
{
    public class invoiceSellSelectAccount : Form
    {

        // DB Connection
        SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");

        public invoiceSellSelectAccount()
        {

            InitializeComponent();

            // Load Account ListView
            accountListViewLoad();
            // KeyPreview lets the form see Enter and Escape before the focused control does, so
            // the hotkeys also work while the search box has focus.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(invoiceSellSelectAccount_KeyDown);

            // FORM LISTENER
            this.FormClosing += new FormClosingEventHandler(invoiceSellSelectAccount_FormClosing);
        }

        // Hotkeys

        private void invoiceSellSelectAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter reuses the selection handler, so it either stores the selected code and
                // closes the form or shows a message.
                accountListView_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        // Custom Functions

        // Account Data

        private void accountListViewLoad(String searchKeywords = "")
        {

            string acSearchKeywordsSql = "";

            // An empty keyword adds no WHERE clause, so every account is listed.
            if (searchKeywords != "")
            {
                // LIKE finds the keywords anywhere in companyName or code, because they are
                // wrapped in %. For example, "AB" becomes "%AB%". The equality tests match the raw
                // keywords.
                acSearchKeywordsSql = " WHERE ( companyName LIKE @searchKeywordsLike OR code LIKE @searchKeywordsLike ) OR companyName = @searchKeywords OR code = @searchKeywords ";
            }
            // ListView Clear
            accountListView.Items.Clear();

            connection.Open();
            SQLiteCommand sqlite_cmd = new SQLiteCommand("SELECT * FROM account " + acSearchKeywordsSql + "", connection);


            // Model
            if (searchKeywords != "")
            {
                // Parameters are added only when the WHERE clause refers to them.
                sqlite_cmd.Parameters.AddWithValue("@searchKeywords", searchKeywords);
                sqlite_cmd.Parameters.AddWithValue("@searchKeywordsLike", "%" + searchKeywords + "%");
            }
            SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();

            while (sqlite_datareader.Read())
            {
                // ListView
                ListViewItem accountListViewItems = new ListViewItem(sqlite_datareader["code"].ToString());
                accountListViewItems.SubItems.Add(sqlite_datareader["companyName"].ToString());
                this.accountListView.Items.Add(accountListViewItems);
            }
            sqlite_datareader.Close();
            // Closing here lets the next reload open the shared connection again.
            connection.Close();
        }

        private void accountListViewSearch(object sender, EventArgs e)
        {

            // TextBox Value
            string searchKeywords = selectAccountListSearch.Text;

            accountListViewLoad(searchKeywords);

        }





        private void accountListView_Click(object sender, EventArgs e)
        {
            if (accountListView.SelectedItems.Count > 0)
            {
                // SubItems[0] holds the item's own text, which is the account code.
                string selectedAccountCode = accountListView.SelectedItems[0].SubItems[0].Text;
                // The result leaves this form only through this shared field; when nothing is
                // selected, the field is left unchanged.
                globalVars.invoiceSellSelectAccount_accountCode = selectedAccountCode;
                this.Close();
            }
            else
            {
                MessageBox.Show("Seçim yapılmadı");
            }

        }

        private void selectAccountButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // FORM LISTENERS

        private void invoiceSellSelectAccount_FormClosing(object sender, FormClosingEventArgs e)
        {

            connection.Close();
        }

        #region Windows Form Designer generated code
         
        private IContainer components = null;
        private Button selectAccountButton;
        private ListView accountListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button selectAccountListSearchButton;
        private TextBox selectAccountListSearch;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        /// <summary>
        /// The search box's TextChanged event is wired to the search handler, so the list is
        /// queried again on every keystroke.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(invoiceSellSelectAccount));
            this.selectAccountButton = new System.Windows.Forms.Button();
            this.accountListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.selectAccountListSearchButton = new System.Windows.Forms.Button();
            this.selectAccountListSearch = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // selectAccountButton
            // 
            this.selectAccountButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.selectAccountButton.Image = global::NordeRix.Properties.Resources.iconmonstr_check_mark_10_icon_16;
            this.selectAccountButton.Location = new System.Drawing.Point(319, 229);
            this.selectAccountButton.Name = "selectAccountButton";
            this.selectAccountButton.Size = new System.Drawing.Size(63, 30);
            this.selectAccountButton.TabIndex = 1;
            this.selectAccountButton.Text = "Seç";
            this.selectAccountButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectAccountButton.UseVisualStyleBackColor = true;
            this.selectAccountButton.Click += new System.EventHandler(this.accountListView_Click);
            // 
            // accountListView
            // 
            this.accountListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.accountListView.FullRowSelect = true;
            this.accountListView.GridLines = true;
            this.accountListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.accountListView.Location = new System.Drawing.Point(12, 48);
            this.accountListView.Name = "accountListView";
            this.accountListView.Size = new System.Drawing.Size(370, 175);
            this.accountListView.TabIndex = 2;
            this.accountListView.UseCompatibleStateImageBehavior = false;
            this.accountListView.View = System.Windows.Forms.View.Details;
            this.accountListView.DoubleClick += new System.EventHandler(this.accountListView_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Firma Kodu";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Firma İsmi";
            this.columnHeader2.Width = 230;
            // 
            // selectAccountListSearchButton
            // 
            this.selectAccountListSearchButton.Image = global::NordeRix.Properties.Resources.iconmonstr_magnifier_3_icon_16;
            this.selectAccountListSearchButton.Location = new System.Drawing.Point(330, 12);
            this.selectAccountListSearchButton.Name = "selectAccountListSearchButton";
            this.selectAccountListSearchButton.Size = new System.Drawing.Size(52, 30);
            this.selectAccountListSearchButton.TabIndex = 3;
            this.selectAccountListSearchButton.Text = "Ara";
            this.selectAccountListSearchButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectAccountListSearchButton.UseVisualStyleBackColor = true;
            this.selectAccountListSearchButton.Click += new System.EventHandler(this.accountListViewSearch);
            // 
            // selectAccountListSearch
            // 
            this.selectAccountListSearch.Location = new System.Drawing.Point(12, 18);
            this.selectAccountListSearch.Name = "selectAccountListSearch";
            this.selectAccountListSearch.Size = new System.Drawing.Size(312, 20);
            this.selectAccountListSearch.TabIndex = 4;
            this.selectAccountListSearch.TextChanged += new System.EventHandler(this.accountListViewSearch);
            // 
            // invoiceSellSelectAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 271);
            this.Controls.Add(this.selectAccountListSearch);
            this.Controls.Add(this.selectAccountListSearchButton);
            this.Controls.Add(this.accountListView);
            this.Controls.Add(this.selectAccountButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "invoiceSellSelectAccount";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cari Seçimi";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
