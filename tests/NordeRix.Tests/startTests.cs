/*
 * Checks how the program starts: the schema on a new database, login with good and bad passwords,
 * the company form on first login, and the forms opened from the menu. Logins go through a helper
 * that fills the login form, clicks its button, and passes any dialog to a given handler. The
 * login form is returned still open, so the test can inspect it and then close it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NordeRix.Tests
{
    public class startTests : programTest
    {
        private static loginForm login(string userName, string password, Action<Form> handle = null)
        {
            loginForm form = new loginForm();
            form.Show();
            control<TextBox>(form, "userName").Text = userName;
            control<TextBox>(form, "password").Text = password;
            // Any dialog that opens during login goes to handle. A dialog the handler leaves open
            // is answered with Yes.
            modal(() => control<Button>(form, "loginButton").PerformClick(), handle);
            return form;
        }

        [Fact]
        public void schema_isAppliedToAnEmptyDatabaseOnce()
        {
            Assert.Equal(1L, count("SELECT COUNT(*) FROM member WHERE userName = 'admin'"));
            Assert.Equal("1", scalar("SELECT parameterValue FROM parameterList WHERE parameterName = 'invoiceSaveAfterClear'"));
            // A second startup on the same file must not insert the company row again.
            Program.startUp();
            Assert.Equal(1L, count("SELECT COUNT(*) FROM companyInfo"));
            Assert.True(System.IO.Directory.Exists("log") && System.IO.Directory.Exists("upload"));
        }

        [Fact]
        public void login_knownUserGetsIn_wrongPasswordAndEmptyFieldAreRefused()
        {
            scalar("UPDATE companyInfo SET firstLogin = 0");
            // memId is cleared first, so a refused login can be seen to leave it empty.
            globalVars.memId = "";
            foreach (string password in new[] { "yanlis", "" })
            {
                Form seen = null;
                loginForm refused = login("admin", password, dialog => seen = dialog);
                Assert.True(isMessage(seen));
                Assert.Equal("", globalVars.memId);
                Assert.False(control<GroupBox>(refused, "menuGroup").Enabled);
                refused.Close();
            }

            loginForm form = login("admin", "admin");
            Assert.Equal("1", globalVars.memId);
            Assert.Equal("admin", globalVars.memUserName);
            Assert.Equal("Sistem", globalVars.memMemberName);
            Assert.True(control<GroupBox>(form, "menuGroup").Enabled);
            form.Close();
        }

        [Fact]
        public void firstLogin_opensCompanyInfo_whichClosesItselfAfterASave()
        {
            bool closedBySave = false;
            // firstLogin has not been cleared, so the company form opens inside the login. Its
            // save message is answered by the nested modal call, and the save closes the form
            // itself.
            login("admin", "admin", form =>
            {
                if (form is companyInfo)
                {
                    control<TextBox>(form, "companyName").Text = "Deneme Ltd.";
                    modal(() => control<Button>(form, "button1").PerformClick());
                    closedBySave = !form.Visible;
                }
            }).Close();
            Assert.True(closedBySave);
            Assert.Equal("Deneme Ltd.", scalar("SELECT companyName FROM companyInfo"));
            // Saving the company data clears firstLogin.
            Assert.Equal(0L, count("SELECT firstLogin FROM companyInfo"));
        }

        [Fact]
        public void menu_opensEachForm()
        {
            scalar("UPDATE companyInfo SET firstLogin = 0");
            loginForm form = login("admin", "admin");
            var opened = new System.Collections.Generic.List<string>();
            foreach (string button in new[] { "invoiceSellButton", "invoiceBuyButton", "accountMenuButton", "parameterListButton", "reportMenuButton" })
            {
                // Records each dialog's type, its title and the invoice action current while the
                // dialog is open.
                modal(() => control<Button>(form, button).PerformClick(), dialog => opened.Add(dialog.GetType().Name + ":" + dialog.Text + ":" + globalVars.invoiceMainAction));
            }
            // The last three buttons keep "buy" from the previous button, so they do not change
            // the invoice action.
            Assert.Equal(new[] { "invoiceMain:Satış İşlemleri:sell", "invoiceMain:Alış İşlemleri:buy", "accountMenu:Cari Menü:buy", "parameterList:Parametreler:buy", "reportMenu:Form1:buy" }, opened);
            form.Close();
        }
    }
}
