/*
 * Loads the single companyInfo row whose type is 'companyInfo' into the form's boxes when the form
 * is built, and on Save writes the boxes back with an UPDATE that also clears firstLogin. When
 * globalVars.internetConnection is set, the save first writes the fields to an XML file under
 * upload/ and sends it by FTP. Whether that upload worked is stored as mePostData. The form has
 * one SQLite connection, which each database step opens and closes itself. The firstLogin value
 * read on load decides whether a successful save closes the form.
 */
namespace NordeRix
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.IO;
    using System.Net;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public class companyInfo : Form
    {
        /// <summary>
        /// Copied from the stored firstLogin column in loadCompanyInfo. When true, a successful
        /// save closes the form. It stays false if no row is found or the read fails.
        /// </summary>
        private bool checkFirstLogin;
        private IContainer components = null;
        private TextBox companyName;
        private TextBox name;
        private TextBox surname;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox address;
        private Label label5;
        private TextBox city;
        private TextBox town;
        private Label label6;
        private TextBox taxOffice;
        private MaskedTextBox taxNumber;
        private Button button1;
        private Label label7;
        private MaskedTextBox phone;
        private MaskedTextBox fax;
        /// <summary>
        /// Shared by loadCompanyInfo and button1_Click. Each opens and closes it, so it must be
        /// closed between those calls.
        /// </summary>
        private SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");
        private logAction LogAction = new logAction();

        public companyInfo()
        {
            // The controls must exist before loadCompanyInfo fills them, so this order matters.
            this.InitializeComponent();
            this.loadCompanyInfo();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Updates every row with type 'companyInfo'. If there is none, no rows change, no
            // message appears and the form stays open.
            SQLiteCommand cmd = new SQLiteCommand("UPDATE companyInfo SET companyName = @companyName, name = @name, surname = @surname, address = @address, city = @city, town = @town, phone = @phone, fax = @fax, taxOffice = @taxOffice, taxNumber = @taxNumber, firstLogin = @firstLogin, mePostData = @mePostData WHERE type = 'companyInfo' ", this.connection);
            cmd.Parameters.AddWithValue("@companyName", this.companyName.Text);
            cmd.Parameters.AddWithValue("@name", this.name.Text);
            cmd.Parameters.AddWithValue("@surname", this.surname.Text);
            cmd.Parameters.AddWithValue("@address", this.address.Text);
            cmd.Parameters.AddWithValue("@city", this.city.Text);
            cmd.Parameters.AddWithValue("@town", this.town.Text);
            cmd.Parameters.AddWithValue("@phone", this.phone.Text);
            cmd.Parameters.AddWithValue("@fax", this.fax.Text);
            cmd.Parameters.AddWithValue("@taxOffice", this.taxOffice.Text);
            cmd.Parameters.AddWithValue("@taxNumber", this.taxNumber.Text);
            // The database row always loses its first-login flag on save, while checkFirstLogin in
            // this form keeps its loaded value.
            cmd.Parameters.AddWithValue("@firstLogin", false);
            bool meUploaded = false;
            // When offline, no file is written and mePostData is stored as false.
            if (globalVars.internetConnection)
            {
                MD5 md5Hash = MD5.Create();
                DateTime tarih = DateTime.Now;
                Random rastgeleOne = new Random();
                Random rastgeleTwo = new Random();
                Random rastgeleThree = new Random();
                int randomNumberOne = rastgeleOne.Next(0, 1000);
                int randomNumberTwo = rastgeleTwo.Next(0, 1000);
                int randomNumberThree = rastgeleThree.Next(0, 1000);
                // The hash input is the date text followed by the three numbers with no separator.
                // For example, 12, 7 and 450 append "127450". The name becomes memberData_ plus 32
                // hex characters.
                string XMLDosyaAdi = "memberData_" + GetMd5Hash(md5Hash, tarih.ToString() + randomNumberOne + randomNumberTwo + randomNumberThree);
                this.generateMemberData(XMLDosyaAdi);
                // The && stops early, so the upload is tried only when the file was written. An
                // upload failure comes back as false and does not throw.
                if (File.Exists("upload/" + XMLDosyaAdi + ".xml") && ftpUploadFile(@"upload\" + XMLDosyaAdi + ".xml"))
                {
                    meUploaded = true;
                }
            }
            cmd.Parameters.AddWithValue("@mePostData", meUploaded);
            // Opened only now, so a failed member data file leaves it closed for the next click.
            this.connection.Open();
            try
            {
                // The row count decides success: only a count above zero shows the message.
                int sonuc = cmd.ExecuteNonQuery();
                if (sonuc > 0)
                {
                    MessageBox.Show("Bilgiler güncellendi!");
                    // The flag comes from loadCompanyInfo. When it is false, the form stays open
                    // after saving.
                    if (this.checkFirstLogin)
                    {
                        base.Close();
                    }
                }
            }
            catch (SQLiteException error)
            {
                // Only SQLiteException is handled here. The message and stack trace go to the log
                // under a tag naming this form and the update.
                this.LogAction.LogWrite(error.Message + "\r\n" + error.StackTrace, "SQLite [companyInfo, Update]");
                MessageBox.Show("Bilgiler güncellenemedi!");
            }
            this.connection.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes one memberData root with ten child elements, in field order, holding the
        /// controls' text. Disposing the writer at the end of the using block flushes and closes
        /// the file, so it is complete before button1_Click checks for it. XmlWriter.Create throws
        /// if the upload folder does not exist.
        /// </summary>
        private void generateMemberData(string fileName)
        {
            using (XmlWriter writer = XmlWriter.Create("upload/" + fileName + ".xml"))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("memberData");
                writer.WriteElementString("companyName", this.companyName.Text);
                writer.WriteElementString("name", this.name.Text);
                writer.WriteElementString("surname", this.surname.Text);
                writer.WriteElementString("address", this.address.Text);
                writer.WriteElementString("city", this.city.Text);
                writer.WriteElementString("town", this.town.Text);
                writer.WriteElementString("phone", this.phone.Text);
                writer.WriteElementString("fax", this.fax.Text);
                writer.WriteElementString("taxOffice", this.taxOffice.Text);
                writer.WriteElementString("taxNumber", this.taxNumber.Text);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of input and writes each of the 16 bytes as two lowercase hex
        /// digits, so the result is 32 characters. For example, byte 10 becomes "0a".
        /// </summary>
        private static string GetMd5Hash(MD5 md5Hash, string input)
        {
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }

        /// <summary>
        /// Appends only the file name to the ftpUploadUrl setting, with no separator added, so that
        /// setting must end in a slash. Every exception, from reading the file or from FTP, is
        /// caught and reported as false.
        /// </summary>
        internal static bool ftpUploadFile(string file)
        {
            bool result = false;
            try
            {
                FtpWebRequest request = (FtpWebRequest) WebRequest.Create(Properties.Settings.Default.ftpUploadUrl + Path.GetFileName(file));
                request.Method = "STOR";
                request.Credentials = new NetworkCredential("<ftp-user>", "<ftp-password>");
                request.UsePassive = true;
                request.UseBinary = true;
                request.KeepAlive = false;
                // The member data and the login travel over TLS (explicit FTPS).
                request.EnableSsl = true;
                byte[] buffer;
                using (FileStream fs = File.OpenRead(file))
                {
                    // The whole file is read into memory before the request stream is opened.
                    buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                }
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(buffer, 0, buffer.Length);
                }
                // Set only after the request stream has been written and closed by its using
                // block. The server's response is not read here.
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Builds and places the controls and wires button1 to button1_Click. The masks take ten
        /// tax-number digits grouped 3-3-4, and eleven phone or fax digits grouped 1-3-3-4.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(companyInfo));
            this.companyName = new TextBox();
            this.name = new TextBox();
            this.surname = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.address = new TextBox();
            this.label5 = new Label();
            this.city = new TextBox();
            this.town = new TextBox();
            this.label6 = new Label();
            this.taxOffice = new TextBox();
            this.taxNumber = new MaskedTextBox();
            this.button1 = new Button();
            this.label7 = new Label();
            this.phone = new MaskedTextBox();
            this.fax = new MaskedTextBox();
            base.SuspendLayout();
            this.companyName.BorderStyle = BorderStyle.FixedSingle;
            this.companyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.companyName.Location = new System.Drawing.Point(217, 12);
            this.companyName.Name = "companyName";
            this.companyName.Size = new System.Drawing.Size(350, 22);
            this.companyName.TabIndex = 0;
            this.name.BorderStyle = BorderStyle.FixedSingle;
            this.name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.name.Location = new System.Drawing.Point(217, 40);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(200, 22);
            this.name.TabIndex = 1;
            this.surname.BorderStyle = BorderStyle.FixedSingle;
            this.surname.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.surname.Location = new System.Drawing.Point(217, 68);
            this.surname.Name = "surname";
            this.surname.Size = new System.Drawing.Size(200, 22);
            this.surname.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Firma İsmi";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "İsim";
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Soyisim";
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Adres";
            this.address.BorderStyle = BorderStyle.FixedSingle;
            this.address.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.address.Location = new System.Drawing.Point(217, 97);
            this.address.Multiline = true;
            this.address.Name = "address";
            this.address.Size = new System.Drawing.Size(350, 75);
            this.address.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.label5.Location = new System.Drawing.Point(12, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 16);
            this.label5.TabIndex = 3;
            this.label5.Text = "İl / İlçe";
            this.city.BorderStyle = BorderStyle.FixedSingle;
            this.city.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.city.Location = new System.Drawing.Point(217, 178);
            this.city.Name = "city";
            this.city.Size = new System.Drawing.Size(165, 22);
            this.city.TabIndex = 2;
            this.town.BorderStyle = BorderStyle.FixedSingle;
            this.town.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.town.Location = new System.Drawing.Point(402, 178);
            this.town.Name = "town";
            this.town.Size = new System.Drawing.Size(165, 22);
            this.town.TabIndex = 2;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.label6.Location = new System.Drawing.Point(12, 236);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(149, 16);
            this.label6.TabIndex = 3;
            this.label6.Text = "Vergi Dairesi / Vergi No";
            this.taxOffice.BorderStyle = BorderStyle.FixedSingle;
            this.taxOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.taxOffice.Location = new System.Drawing.Point(217, 234);
            this.taxOffice.Name = "taxOffice";
            this.taxOffice.Size = new System.Drawing.Size(165, 22);
            this.taxOffice.TabIndex = 2;
            this.taxNumber.BorderStyle = BorderStyle.FixedSingle;
            this.taxNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.taxNumber.Location = new System.Drawing.Point(402, 235);
            this.taxNumber.Mask = "000 000 0000";
            this.taxNumber.Name = "taxNumber";
            this.taxNumber.Size = new System.Drawing.Size(165, 22);
            this.taxNumber.TabIndex = 5;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.button1.Location = new System.Drawing.Point(492, 263);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 30);
            this.button1.TabIndex = 6;
            this.button1.Text = "Kaydet";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.label7.Location = new System.Drawing.Point(12, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 16);
            this.label7.TabIndex = 3;
            this.label7.Text = "Telefon / Fax";
            this.phone.BorderStyle = BorderStyle.FixedSingle;
            this.phone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.phone.Location = new System.Drawing.Point(217, 207);
            this.phone.Mask = "0 000 000 0000";
            this.phone.Name = "phone";
            this.phone.Size = new System.Drawing.Size(165, 22);
            this.phone.TabIndex = 7;
            this.fax.BorderStyle = BorderStyle.FixedSingle;
            this.fax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.fax.Location = new System.Drawing.Point(402, 206);
            this.fax.Mask = "0 000 000 0000";
            this.fax.Name = "fax";
            this.fax.Size = new System.Drawing.Size(165, 22);
            this.fax.TabIndex = 8;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(579, 306);
            base.Controls.Add(this.fax);
            base.Controls.Add(this.phone);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.taxNumber);
            base.Controls.Add(this.address);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.taxOffice);
            base.Controls.Add(this.town);
            base.Controls.Add(this.city);
            base.Controls.Add(this.surname);
            base.Controls.Add(this.name);
            base.Controls.Add(this.companyName);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "companyInfo";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Firma Bilgileri";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Reads only the first matching row. Read is called before HasRows is checked, and when
        /// there is no row the boxes stay empty and checkFirstLogin stays false.
        /// </summary>
        private void loadCompanyInfo()
        {
            this.connection.Open();
            SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM companyInfo WHERE type = 'companyInfo' ", this.connection);
            SQLiteDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    this.companyName.Text = dr["companyName"].ToString();
                    this.name.Text = dr["name"].ToString();
                    this.surname.Text = dr["surname"].ToString();
                    this.address.Text = dr["address"].ToString();
                    this.city.Text = dr["city"].ToString();
                    this.town.Text = dr["town"].ToString();
                    this.phone.Text = dr["phone"].ToString();
                    this.fax.Text = dr["fax"].ToString();
                    this.taxOffice.Text = dr["taxOffice"].ToString();
                    this.taxNumber.Text = dr["taxNumber"].ToString();
                    this.checkFirstLogin = Convert.ToBoolean(dr["firstLogin"]);
                }
                dr.Close();
            }
            catch (SQLiteException error)
            {
                // Logged under a tag naming this form and the select, so it can be told apart from
                // update errors.
                this.LogAction.LogWrite(error.Message + "\r\n" + error.StackTrace, "SQLite [companyInfo, Select]");
                // Saving the empty fields would overwrite the stored info.
                this.button1.Enabled = false;
            }
            this.connection.Close();
        }
    }
}
