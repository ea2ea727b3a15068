/*
 * Lists the editable rows of the parameterList table in a grid and opens a detail dialog for the
 * row the user double-clicks. When that dialog closes, the grid is reloaded. loadParameter opens
 * and closes the connection itself on each call, which lets the constructor and every reload share
 * one connection object. Bool parameters stored as integers are shown as Evet or Hayır, and other
 * values are shown as stored. Three buttons open further modal dialogs, and one closes the form.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

namespace NordeRix
{
    public partial class parameterList : Form
    {
        SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");

        public parameterList()
        {
            InitializeComponent();
            loadParameter();
        }

        private void loadParameter()
        {
            connection.Open();
            // Rows typed readOnly are left out, so they cannot be opened for editing from this
            // grid.
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM parameterList WHERE parameterType <> 'readOnly' ", connection);
            SQLiteDataReader reader = command.ExecuteReader();
            // Turning off the blank new-row keeps the grid holding only rows read from the
            // database.
            this.parameterListGrid.AllowUserToAddRows = false;
            this.parameterListGrid.Rows.Clear();

            // A bool value that fails to convert still closes the reader and the connection, so
            // the next reload can open it again.
            int i = -1;
            try
            {
                while (reader.Read())
                {
                    // i starts at -1 and is raised before each Rows.Add, so it always equals the
                    // index of the row just added. After the Clear above, the first row gets index
                    // 0.
                    i++;
                    this.parameterListGrid.Rows.Add();
                    this.parameterListGrid.Rows[i].Cells["parameterName"].Value = reader["parameterName"].ToString();
                    this.parameterListGrid.Rows[i].Cells["parameterDescription"].Value = reader["parameterDescription"].ToString();
                    if (reader["parameterType"].ToString() == "bool")
                    {
                        string boolValue = "Hayır";
                        // Only the value 1 reads as Evet. A value of 0, 2 or any other integer
                        // shows Hayır.
                        if (Convert.ToInt32(reader["parameterValue"].ToString()) == 1)
                        {
                            boolValue = "Evet";
                        }
                        this.parameterListGrid.Rows[i].Cells["parameterValue"].Value = boolValue;
                    }
                    else
                    {
                        this.parameterListGrid.Rows[i].Cells["parameterValue"].Value = reader["parameterValue"].ToString();
                    }
                }
            }
            finally
            {
                reader.Close();
                connection.Close();
            }
        }

        private void loadParameterParameterValue_Click(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Column 0 is the hidden name, so only the description (1) and value (2) columns
            // react. A RowIndex of -1 means the header row, which is ignored.
            if ((e.ColumnIndex == 1 || e.ColumnIndex == 2) && e.RowIndex >= 0)
            {
                // The hidden name is written to globalVars before the detail dialog is created.
                globalVars.parameterListSelectedParameter = this.parameterListGrid.Rows[e.RowIndex].Cells["parameterName"].Value.ToString();
                if (this.parameterListGrid.Rows[e.RowIndex].Cells["parameterName"].Value != null
                    && this.parameterListGrid.Rows[e.RowIndex].Cells["parameterName"].Value.ToString() != ""
                    && this.parameterListGrid.Enabled == true)
                {
                    parameterListDetail parameter_List_Detail_Dialog = new parameterListDetail();

                    // The handler is hooked before ShowDialog, which blocks until the dialog
                    // closes. The reload then shows any value changed in the dialog.
                    parameter_List_Detail_Dialog.FormClosed += new FormClosedEventHandler(ParameterListDetail_Click_FormClose);

                    parameter_List_Detail_Dialog.ShowDialog();
                    // ShowDialog does not dispose the form, so it is disposed here after it has
                    // closed.
                    parameter_List_Detail_Dialog.Dispose();
                }
                else
                {
                    MessageBox.Show("Parametre seçilemedi");
                }
            }
        }

        private void ParameterListDetail_Click_FormClose(object sender, FormClosedEventArgs e)
        {
            loadParameter();
        }

        private void companyInfoButton_Click(object sender, EventArgs e)
        {
            // Closing this dialog, like the two below, does not reload the grid.
            companyInfo companyInfo_Dialog = new companyInfo();
            companyInfo_Dialog.ShowDialog();
        }

        private void userInfo_Click(object sender, EventArgs e)
        {
            userInfo userInfo_Dialog = new userInfo();
            userInfo_Dialog.ShowDialog();
        }

        private void onlineSaleButton_Click(object sender, EventArgs e)
        {
            onlineSale onlineSale_Dialog = new onlineSale();
            onlineSale_Dialog.ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The connection needs no closing here because every load already closes it.
            this.Close();
        }
    }
}
