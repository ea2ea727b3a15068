/*
 * Keeps the member table's user rows. It fills a list with every user sorted by user name, loads
 * one user into the four text boxes when its row is clicked, and inserts or updates from those
 * boxes on save. Two static globalVars fields decide between insert and update and hold the name
 * of the row being edited: the new-user reset clears them, the list click sets them and save reads
 * them. Each database step opens the one shared connection and closes it again on its normal path.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace NordeRix
{
    /// <summary>
    /// Lists the users, adds one, or edits the one clicked in the list. globalVars.userInfoUserEditMode
    /// tells which, and globalVars.userInfoUserSelected holds the user name being edited.
    /// </summary>
    public class userInfo : Form
    {
        /// <summary>
        /// One connection serves the whole form. Each method opens it just before its query and
        /// closes it afterwards, so the methods run one after another on it.
        /// </summary>
        SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");

        public userInfo()
        {
            InitializeComponent();
            // Resets the static edit state before anything else. globalVars outlives this form, so
            // a user selected on an earlier open would otherwise turn the first save into an
            // update. The handler ignores its arguments, so passing nulls is fine.
            newUserButton_Click(null, null);
            userListViewLoad();
        }

        /// <summary>
        /// Rebuilds the list from every member row: one item per user, with name and surname as
        /// sub-items. It runs at start-up and after each save, so the list shows the saved change.
        /// </summary>
        private void userListViewLoad()
        {
            userListView.Items.Clear();
            connection.Open();
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM member ORDER BY userName ", connection);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                ListViewItem row = new ListViewItem(reader["userName"].ToString());
                row.SubItems.Add(reader["name"].ToString());
                row.SubItems.Add(reader["surname"].ToString());
                userListView.Items.Add(row);
            }
            reader.Close();
            connection.Close();
        }

        private void userListView_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so SelectedItems[0] is the clicked row. A click on empty space
            // leaves the current mode untouched.
            if (userListView.SelectedItems.Count > 0)
            {
                // Edit mode and the selected name are set before the query runs. If no row
                // matches, the boxes keep their previous text, but the next save still updates by
                // this name.
                globalVars.userInfoUserEditMode = true;
                globalVars.userInfoUserSelected = userListView.SelectedItems[0].Text;
                connection.Open();
                SQLiteCommand command = new SQLiteCommand("SELECT * FROM member WHERE userName = @WH_userName ", connection);
                command.Parameters.AddWithValue("@WH_userName", globalVars.userInfoUserSelected);
                SQLiteDataReader reader = command.ExecuteReader();
                reader.Read();
                // Read() returns false when nothing matches, and HasRows then keeps the field
                // reads from running on an empty result.
                if (reader.HasRows)
                {
                    userName.Text = reader["userName"].ToString();
                    password.Text = reader["password"].ToString();
                    name.Text = reader["name"].ToString();
                    surname.Text = reader["surname"].ToString();
                }
                reader.Close();
                connection.Close();
            }
        }

        /// <summary>
        /// Switches to new-user mode. Emptying the selected name also feeds the duplicate check in
        /// save, which skips only the row with that name.
        /// </summary>
        private void newUserButton_Click(object sender, EventArgs e)
        {
            globalVars.userInfoUserEditMode = false;
            globalVars.userInfoUserSelected = "";
            userName.Text = "";
            password.Text = "";
            name.Text = "";
            surname.Text = "";
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // User name and password must both be non-empty. Name and surname may stay blank.
            if (userName.Text == "" || password.Text == "")
            {
                MessageBox.Show("Kullanıcı adı ve şifre boş bırakılamaz");
                return;
            }

            connection.Open();
            // Counts other rows that already use the typed user name and skips the row being
            // edited. Example: editing "alpha" and keeping the name gives 0, because its own row
            // is excluded; renaming it to "beta" while "beta" exists gives 1, and the save stops.
            SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM member WHERE userName = @userName AND userName <> @WH_userName ", connection);
            command.Parameters.AddWithValue("@userName", userName.Text);
            command.Parameters.AddWithValue("@WH_userName", globalVars.userInfoUserSelected);
            if (Convert.ToInt32(command.ExecuteScalar()) > 0)
            {
                // The connection is closed before the modal message box, so it does not stay open
                // while the box waits.
                connection.Close();
                MessageBox.Show(userName.Text + " kullanıcı adı başka bir kullanıcıda kayıtlı");
                return;
            }

            if (globalVars.userInfoUserEditMode)
            {
                // The WHERE clause uses the name stored at click time, not the text box. A rename
                // therefore changes that row instead of matching nothing.
                command = new SQLiteCommand("UPDATE member SET userName = @userName, password = @password, name = @name, surname = @surname WHERE userName = @WH_userName ", connection);
                command.Parameters.AddWithValue("@WH_userName", globalVars.userInfoUserSelected);
            }
            else
            {
                command = new SQLiteCommand("INSERT INTO member (userName, password, name, surname) VALUES (@userName, @password, @name, @surname) ", connection);
            }
            // These four parameters go onto whichever command was just built. The reassigned
            // command starts with no parameters, so the duplicate check's values do not carry
            // over.
            command.Parameters.AddWithValue("@userName", userName.Text);
            command.Parameters.AddWithValue("@password", password.Text);
            command.Parameters.AddWithValue("@name", name.Text);
            command.Parameters.AddWithValue("@surname", surname.Text);
            command.ExecuteNonQuery();
            connection.Close();

            // Returns to new-user mode and reloads the list, so the next save inserts unless
            // another row is clicked first.
            newUserButton_Click(sender, e);
            userListViewLoad();
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private ListView userListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox userName;
        private TextBox password;
        private TextBox name;
        private TextBox surname;
        private Button newUserButton;
        private Button saveButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the Click handlers of the list and both buttons. The list is full-row and
        /// single-select, which the click handler relies on, and the password box masks its text.
        /// </summary>
        private void InitializeComponent()
        {
            this.userListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.userName = new System.Windows.Forms.TextBox();
            this.password = new System.Windows.Forms.TextBox();
            this.name = new System.Windows.Forms.TextBox();
            this.surname = new System.Windows.Forms.TextBox();
            this.newUserButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // userListView
            // 
            this.userListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.userListView.FullRowSelect = true;
            this.userListView.GridLines = true;
            this.userListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.userListView.HideSelection = false;
            this.userListView.Location = new System.Drawing.Point(12, 12);
            this.userListView.MultiSelect = false;
            this.userListView.Name = "userListView";
            this.userListView.Size = new System.Drawing.Size(380, 160);
            this.userListView.TabIndex = 0;
            this.userListView.UseCompatibleStateImageBehavior = false;
            this.userListView.View = System.Windows.Forms.View.Details;
            this.userListView.Click += new System.EventHandler(this.userListView_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Kullanıcı Adı";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "İsim";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Soyisim";
            this.columnHeader3.Width = 120;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 185);
            this.label1.Name = "label1";
            this.label1.Text = "Kullanıcı Adı";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 213);
            this.label2.Name = "label2";
            this.label2.Text = "Şifre";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 241);
            this.label3.Name = "label3";
            this.label3.Text = "İsim";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 269);
            this.label4.Name = "label4";
            this.label4.Text = "Soyisim";
            // 
            // userName
            // 
            this.userName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userName.Location = new System.Drawing.Point(110, 182);
            this.userName.Name = "userName";
            this.userName.Size = new System.Drawing.Size(180, 20);
            this.userName.TabIndex = 1;
            // 
            // password
            // 
            this.password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.password.Location = new System.Drawing.Point(110, 210);
            this.password.Name = "password";
            this.password.Size = new System.Drawing.Size(180, 20);
            this.password.TabIndex = 2;
            this.password.UseSystemPasswordChar = true;
            // 
            // name
            // 
            this.name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.name.Location = new System.Drawing.Point(110, 238);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(180, 20);
            this.name.TabIndex = 3;
            // 
            // surname
            // 
            this.surname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.surname.Location = new System.Drawing.Point(110, 266);
            this.surname.Name = "surname";
            this.surname.Size = new System.Drawing.Size(180, 20);
            this.surname.TabIndex = 4;
            // 
            // newUserButton
            // 
            this.newUserButton.Image = global::NordeRix.Properties.Resources.iconmonstr_add_file_2_icon_16;
            this.newUserButton.Location = new System.Drawing.Point(216, 296);
            this.newUserButton.Name = "newUserButton";
            this.newUserButton.Size = new System.Drawing.Size(85, 30);
            this.newUserButton.TabIndex = 5;
            this.newUserButton.Text = "Yeni";
            this.newUserButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.newUserButton.UseVisualStyleBackColor = true;
            this.newUserButton.Click += new System.EventHandler(this.newUserButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Image = global::NordeRix.Properties.Resources.iconmonstr_save_3_icon_16;
            this.saveButton.Location = new System.Drawing.Point(307, 296);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(85, 30);
            this.saveButton.TabIndex = 6;
            this.saveButton.Text = "Kaydet";
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // userInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 338);
            this.Controls.Add(this.userListView);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.userName);
            this.Controls.Add(this.password);
            this.Controls.Add(this.name);
            this.Controls.Add(this.surname);
            this.Controls.Add(this.newUserButton);
            this.Controls.Add(this.saveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "userInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kullanıcı İşlemleri";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
