/*
 * Checks the typed user name and password against the member table and, on a match, copies that
 * member's id, user name, password, name and surname into globalVars for the other forms to read.
 * The same click also reads the firstLogin flag from the companyInfo row, and when it is set the
 * companyInfo dialog is shown modally before the menu is unlocked. A successful login disables the
 * login group and enables the menu group. Each menu button opens a modal dialog, and the two
 * invoice buttons first set globalVars.invoiceMainAction to sell or buy.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace NordeRix
{
    /// <summary>
    /// Main form: the user logs in here, and the same form then offers the menu. Closing it ends
    /// the application.
    /// </summary>
    public class loginForm : Form
    {
        /// <summary>
        /// Both queries of one login click use this single connection: it is opened before the
        /// member query and closed after the companyInfo reader.
        /// </summary>
        SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");

        public loginForm()
        {
            InitializeComponent();
        }

        private void loginButton_Click(object sender, EventArgs e)
        {
            // Empty fields are rejected before the connection is opened, so no query runs for
            // them.
            if (userName.Text == "" || password.Text == "")
            {
                MessageBox.Show("Kullanıcı adı ve şifre boş bırakılamaz");
                return;
            }

            bool loginStatus = false;
            bool firstLogin = false;
            connection.Open();
            // The typed values go in as parameters, so quotes in them cannot change the query
            // text. Only the first matching row is read.
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM member WHERE userName = @WH_userName AND password = @WH_password ", connection);
            command.Parameters.AddWithValue("@WH_userName", userName.Text);
            command.Parameters.AddWithValue("@WH_password", password.Text);
            SQLiteDataReader reader = command.ExecuteReader();
            reader.Read();
            // HasRows is checked after Read. With no matching member, loginStatus stays false and
            // globalVars keep whatever values they held before.
            if (reader.HasRows)
            {
                loginStatus = true;
                globalVars.memId = reader["id"].ToString();
                globalVars.memUserName = reader["userName"].ToString();
                globalVars.memPassword = reader["password"].ToString();
                globalVars.memMemberName = reader["name"].ToString();
                globalVars.memMemberSurname = reader["surname"].ToString();
            }
            reader.Close();

            // The flag is read even when the credentials failed, but it is acted on only after the
            // loginStatus check below.
            command = new SQLiteCommand("SELECT firstLogin FROM companyInfo WHERE type = 'companyInfo' ", connection);
            reader = command.ExecuteReader();
            reader.Read();
            if (reader.HasRows)
            {
                // SQLite hands back an integer here, and Convert.ToBoolean maps any nonzero value
                // to true and 0 to false.
                firstLogin = Convert.ToBoolean(reader["firstLogin"]);
            }
            reader.Close();
            connection.Close();

            if (!loginStatus)
            {
                MessageBox.Show("Kullanıcı adı veya şifre hatalı!");
                return;
            }

            // On the first login the company info is asked for first; the dialog closes itself
            // after a save.
            if (firstLogin)
            {
                companyInfo companyInfo_Dialog = new companyInfo();
                companyInfo_Dialog.ShowDialog();
            }

            // Nothing in this form enables the login group again, so after one successful login
            // the menu stays open until the form closes.
            loginGroup.Enabled = false;
            menuGroup.Enabled = true;
            // For a member with name A and surname B, the title becomes "NordeRix - A B".
            this.Text = "NordeRix - " + globalVars.memMemberName + " " + globalVars.memMemberSurname;
        }

        private void invoiceSellButton_Click(object sender, EventArgs e)
        {
            // The global is set before invoiceMain is created and shown. invoiceBuyButton_Click
            // does the same with buy.
            globalVars.invoiceMainAction = "sell";
            invoiceMain invoiceMain_Dialog = new invoiceMain();
            invoiceMain_Dialog.ShowDialog();
        }

        private void invoiceBuyButton_Click(object sender, EventArgs e)
        {
            globalVars.invoiceMainAction = "buy";
            invoiceMain invoiceMain_Dialog = new invoiceMain();
            invoiceMain_Dialog.ShowDialog();
        }

        private void accountMenuButton_Click(object sender, EventArgs e)
        {
            accountMenu accountMenu_Dialog = new accountMenu();
            accountMenu_Dialog.ShowDialog();
        }

        private void parameterListButton_Click(object sender, EventArgs e)
        {
            parameterList parameterList_Dialog = new parameterList();
            parameterList_Dialog.ShowDialog();
        }

        private void reportMenuButton_Click(object sender, EventArgs e)
        {
            reportMenu reportMenu_Dialog = new reportMenu();
            reportMenu_Dialog.ShowDialog();
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private PictureBox logo;
        private GroupBox loginGroup;
        private Label label1;
        private Label label2;
        private TextBox userName;
        private TextBox password;
        private Button loginButton;
        private GroupBox menuGroup;
        private Button invoiceSellButton;
        private Button invoiceBuyButton;
        private Button accountMenuButton;
        private Button parameterListButton;
        private Button reportMenuButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// menuGroup starts disabled here. AcceptButton makes Enter in either text box run
        /// loginButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.logo = new System.Windows.Forms.PictureBox();
            this.loginGroup = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.userName = new System.Windows.Forms.TextBox();
            this.password = new System.Windows.Forms.TextBox();
            this.loginButton = new System.Windows.Forms.Button();
            this.menuGroup = new System.Windows.Forms.GroupBox();
            this.invoiceSellButton = new System.Windows.Forms.Button();
            this.invoiceBuyButton = new System.Windows.Forms.Button();
            this.accountMenuButton = new System.Windows.Forms.Button();
            this.parameterListButton = new System.Windows.Forms.Button();
            this.reportMenuButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            this.loginGroup.SuspendLayout();
            this.menuGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // logo
            // 
            this.logo.Image = global::NordeRix.Properties.Resources.logo;
            this.logo.Location = new System.Drawing.Point(12, 12);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(200, 60);
            this.logo.TabStop = false;
            // 
            // loginGroup
            // 
            this.loginGroup.Controls.Add(this.label1);
            this.loginGroup.Controls.Add(this.label2);
            this.loginGroup.Controls.Add(this.userName);
            this.loginGroup.Controls.Add(this.password);
            this.loginGroup.Controls.Add(this.loginButton);
            this.loginGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.loginGroup.Location = new System.Drawing.Point(12, 78);
            this.loginGroup.Name = "loginGroup";
            this.loginGroup.Size = new System.Drawing.Size(360, 120);
            this.loginGroup.TabIndex = 0;
            this.loginGroup.TabStop = false;
            this.loginGroup.Text = "Giriş";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 27);
            this.label1.Name = "label1";
            this.label1.Text = "Kullanıcı Adı";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 55);
            this.label2.Name = "label2";
            this.label2.Text = "Şifre";
            // 
            // userName
            // 
            this.userName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userName.Location = new System.Drawing.Point(120, 24);
            this.userName.Name = "userName";
            this.userName.Size = new System.Drawing.Size(225, 22);
            this.userName.TabIndex = 0;
            // 
            // password
            // 
            this.password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.password.Location = new System.Drawing.Point(120, 52);
            this.password.Name = "password";
            this.password.Size = new System.Drawing.Size(225, 22);
            this.password.TabIndex = 1;
            this.password.UseSystemPasswordChar = true;
            // 
            // loginButton
            // 
            this.loginButton.Image = global::NordeRix.Properties.Resources.iconmonstr_check_mark_10_icon_16;
            this.loginButton.Location = new System.Drawing.Point(255, 80);
            this.loginButton.Name = "loginButton";
            this.loginButton.Size = new System.Drawing.Size(90, 30);
            this.loginButton.TabIndex = 2;
            this.loginButton.Text = "Giriş";
            this.loginButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.loginButton.UseVisualStyleBackColor = true;
            this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
            // 
            // menuGroup
            // 
            this.menuGroup.Controls.Add(this.invoiceSellButton);
            this.menuGroup.Controls.Add(this.invoiceBuyButton);
            this.menuGroup.Controls.Add(this.accountMenuButton);
            this.menuGroup.Controls.Add(this.parameterListButton);
            this.menuGroup.Controls.Add(this.reportMenuButton);
            this.menuGroup.Enabled = false;
            this.menuGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.menuGroup.Location = new System.Drawing.Point(12, 204);
            this.menuGroup.Name = "menuGroup";
            this.menuGroup.Size = new System.Drawing.Size(360, 230);
            this.menuGroup.TabIndex = 1;
            this.menuGroup.TabStop = false;
            this.menuGroup.Text = "Menü";
            // 
            // invoiceSellButton
            // 
            this.invoiceSellButton.Image = global::NordeRix.Properties.Resources.iconmonstr_basket_8_icon_24;
            this.invoiceSellButton.Location = new System.Drawing.Point(10, 24);
            this.invoiceSellButton.Name = "invoiceSellButton";
            this.invoiceSellButton.Size = new System.Drawing.Size(335, 36);
            this.invoiceSellButton.TabIndex = 0;
            this.invoiceSellButton.Text = "Satış Faturası";
            this.invoiceSellButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.invoiceSellButton.UseVisualStyleBackColor = true;
            this.invoiceSellButton.Click += new System.EventHandler(this.invoiceSellButton_Click);
            // 
            // invoiceBuyButton
            // 
            this.invoiceBuyButton.Image = global::NordeRix.Properties.Resources.iconmonstr_basket_9_icon_24;
            this.invoiceBuyButton.Location = new System.Drawing.Point(10, 64);
            this.invoiceBuyButton.Name = "invoiceBuyButton";
            this.invoiceBuyButton.Size = new System.Drawing.Size(335, 36);
            this.invoiceBuyButton.TabIndex = 1;
            this.invoiceBuyButton.Text = "Alış Faturası";
            this.invoiceBuyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.invoiceBuyButton.UseVisualStyleBackColor = true;
            this.invoiceBuyButton.Click += new System.EventHandler(this.invoiceBuyButton_Click);
            // 
            // accountMenuButton
            // 
            this.accountMenuButton.Image = global::NordeRix.Properties.Resources.iconmonstr_id_card_6_icon_24;
            this.accountMenuButton.Location = new System.Drawing.Point(10, 104);
            this.accountMenuButton.Name = "accountMenuButton";
            this.accountMenuButton.Size = new System.Drawing.Size(335, 36);
            this.accountMenuButton.TabIndex = 2;
            this.accountMenuButton.Text = "Cari Hesaplar";
            this.accountMenuButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.accountMenuButton.UseVisualStyleBackColor = true;
            this.accountMenuButton.Click += new System.EventHandler(this.accountMenuButton_Click);
            // 
            // parameterListButton
            // 
            this.parameterListButton.Image = global::NordeRix.Properties.Resources.iconmonstr_gear_9_icon_24;
            this.parameterListButton.Location = new System.Drawing.Point(10, 144);
            this.parameterListButton.Name = "parameterListButton";
            this.parameterListButton.Size = new System.Drawing.Size(335, 36);
            this.parameterListButton.TabIndex = 3;
            this.parameterListButton.Text = "Parametreler";
            this.parameterListButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.parameterListButton.UseVisualStyleBackColor = true;
            this.parameterListButton.Click += new System.EventHandler(this.parameterListButton_Click);
            // 
            // reportMenuButton
            // 
            this.reportMenuButton.Image = global::NordeRix.Properties.Resources.iconmonstr_note_18_icon_24;
            this.reportMenuButton.Location = new System.Drawing.Point(10, 184);
            this.reportMenuButton.Name = "reportMenuButton";
            this.reportMenuButton.Size = new System.Drawing.Size(335, 36);
            this.reportMenuButton.TabIndex = 4;
            this.reportMenuButton.Text = "Raporlar";
            this.reportMenuButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.reportMenuButton.UseVisualStyleBackColor = true;
            this.reportMenuButton.Click += new System.EventHandler(this.reportMenuButton_Click);
            // 
            // loginForm
            // 
            this.AcceptButton = this.loginButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 446);
            this.Controls.Add(this.logo);
            this.Controls.Add(this.loginGroup);
            this.Controls.Add(this.menuGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "loginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NordeRix";
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            this.loginGroup.ResumeLayout(false);
            this.loginGroup.PerformLayout();
            this.menuGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
