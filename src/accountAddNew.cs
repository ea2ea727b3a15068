using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace NordeRix
{
    /// <summary>
    /// Adds an account, or edits the one accountMenu selected when globalVars.accountMenuEditMode
    /// is true.
    /// </summary>
    public class accountAddNew : Form
    {
        SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");

        public accountAddNew()
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(accountAddNew_KeyDown);
            if (globalVars.accountMenuEditMode)
            {
                this.Text = "Cari Düzenle";
                loadAccount();
            }
        }

        private void accountAddNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void loadAccount()
        {
            connection.Open();
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM account WHERE id = @WH_id ", connection);
            command.Parameters.AddWithValue("@WH_id", globalVars.accountMenuSelectedAccountId);
            SQLiteDataReader reader = command.ExecuteReader();
            reader.Read();
            if (reader.HasRows)
            {
                code.Text = reader["code"].ToString();
                companyName.Text = reader["companyName"].ToString();
                authorizedPersonel.Text = reader["authorizedPersonel"].ToString();
                phone.Text = reader["phone"].ToString();
                phoneMobile.Text = reader["phoneMobile"].ToString();
            }
            reader.Close();
            connection.Close();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (code.Text == "" || companyName.Text == "")
            {
                MessageBox.Show("Cari kodu ve firma ismi boş bırakılamaz");
                return;
            }

            connection.Open();
            SQLiteCommand command;
            if (globalVars.accountMenuEditMode)
            {
                command = new SQLiteCommand("UPDATE account SET code = @code, companyName = @companyName, authorizedPersonel = @authorizedPersonel, phone = @phone, phoneMobile = @phoneMobile WHERE id = @WH_id ", connection);
                command.Parameters.AddWithValue("@WH_id", globalVars.accountMenuSelectedAccountId);
            }
            else
            {
                command = new SQLiteCommand("INSERT INTO account (code, companyName, authorizedPersonel, phone, phoneMobile, addMemberId, addMemberName) " +
                                            "VALUES (@code, @companyName, @authorizedPersonel, @phone, @phoneMobile, @addMemberId, @addMemberName) ", connection);
                command.Parameters.AddWithValue("@addMemberId", globalVars.memId);
                command.Parameters.AddWithValue("@addMemberName", globalVars.memUserName);
            }
            command.Parameters.AddWithValue("@code", code.Text);
            command.Parameters.AddWithValue("@companyName", companyName.Text);
            command.Parameters.AddWithValue("@authorizedPersonel", authorizedPersonel.Text);
            command.Parameters.AddWithValue("@phone", phone.Text);
            command.Parameters.AddWithValue("@phoneMobile", phoneMobile.Text);
            command.ExecuteNonQuery();
            connection.Close();
            this.Close();
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox code;
        private TextBox companyName;
        private TextBox authorizedPersonel;
        private TextBox phone;
        private TextBox phoneMobile;
        private Button saveButton;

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
            this.label5 = new System.Windows.Forms.Label();
            this.code = new System.Windows.Forms.TextBox();
            this.companyName = new System.Windows.Forms.TextBox();
            this.authorizedPersonel = new System.Windows.Forms.TextBox();
            this.phone = new System.Windows.Forms.TextBox();
            this.phoneMobile = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Cari Kodu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Firma İsmi";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Text = "Yetkili";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Text = "Telefon";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Name = "label5";
            this.label5.Text = "Cep Telefonu";
            // 
            // code
            // 
            this.code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.code.Location = new System.Drawing.Point(120, 12);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(150, 20);
            this.code.TabIndex = 0;
            // 
            // companyName
            // 
            this.companyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.companyName.Location = new System.Drawing.Point(120, 40);
            this.companyName.Name = "companyName";
            this.companyName.Size = new System.Drawing.Size(260, 20);
            this.companyName.TabIndex = 1;
            // 
            // authorizedPersonel
            // 
            this.authorizedPersonel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.authorizedPersonel.Location = new System.Drawing.Point(120, 68);
            this.authorizedPersonel.Name = "authorizedPersonel";
            this.authorizedPersonel.Size = new System.Drawing.Size(260, 20);
            this.authorizedPersonel.TabIndex = 2;
            // 
            // phone
            // 
            this.phone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.phone.Location = new System.Drawing.Point(120, 96);
            this.phone.Name = "phone";
            this.phone.Size = new System.Drawing.Size(150, 20);
            this.phone.TabIndex = 3;
            // 
            // phoneMobile
            // 
            this.phoneMobile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.phoneMobile.Location = new System.Drawing.Point(120, 124);
            this.phoneMobile.Name = "phoneMobile";
            this.phoneMobile.Size = new System.Drawing.Size(150, 20);
            this.phoneMobile.TabIndex = 4;
            // 
            // saveButton
            // 
            this.saveButton.Image = global::NordeRix.Properties.Resources.iconmonstr_save_3_icon_16;
            this.saveButton.Location = new System.Drawing.Point(295, 152);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(85, 30);
            this.saveButton.TabIndex = 5;
            this.saveButton.Text = "Kaydet";
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // accountAddNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 194);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.code);
            this.Controls.Add(this.companyName);
            this.Controls.Add(this.authorizedPersonel);
            this.Controls.Add(this.phone);
            this.Controls.Add(this.phoneMobile);
            this.Controls.Add(this.saveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "accountAddNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Yeni Cari Ekle";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
