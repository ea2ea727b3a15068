/*
 * Drives the account menu, the parameter list, the user screen, the daily report and the error log
 * by clicking their real controls and calling their private event handlers. Each check is made
 * against both the visible controls and the test's own database. Dialogs are answered through the
 * base class's modal helper. Each test opens the forms it needs and closes them again at its end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NordeRix.Tests
{
    public class menuFormTests : programTest
    {
        /// <summary>
        /// Takes alternating control names and texts, so ("code", "C1", "companyName", "Alfa") sets
        /// two controls. Each name must match exactly one control, found at any depth. An odd
        /// number of arguments makes the last name read past the end of the array.
        /// </summary>
        private static void fill(Form form, params string[] namesAndValues)
        {
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                control<Control>(form, namesAndValues[i]).Text = namesAndValues[i + 1];
            }
        }

        [Fact]
        public void accounts_areAddedEditedSearchedAndDeletedWithTheirInvoices()
        {
            accountMenu menu = new accountMenu();
            menu.Show();
            Button add = control<Button>(menu, "addNewAccount");
            ListView list = control<ListView>(menu, "accountListView");
            Form refused = null;
            // An account with no code is refused. Its message box is answered by the inner modal
            // call, the dialog stays open, and the outer call then closes it with Cancel instead
            // of the default Yes.
            modal(() => add.PerformClick(), dialog =>
            {
                fill(dialog, "companyName", "Boş Kodlu");
                refused = modal(() => control<Button>(dialog, "saveButton").PerformClick()).Single();
                Assert.True(dialog.Visible);
            }, DialogResult.Cancel);
            Assert.True(isMessage(refused));
            modal(() => add.PerformClick(), dialog => { fill(dialog, "code", "C1", "companyName", "Alfa Ticaret", "phone", "0212"); control<Button>(dialog, "saveButton").PerformClick(); });
            modal(() => add.PerformClick(), dialog => { fill(dialog, "code", "C2", "companyName", "Beta Gıda"); control<Button>(dialog, "saveButton").PerformClick(); });
            Assert.Equal(2, list.Items.Count);
            // The base constructor logs in as member 1, "admin", so a new account records that
            // member as its creator.
            Assert.Equal("admin", scalar("SELECT addMemberName FROM account WHERE code = 'C1' AND addMemberId = 1"));
            Assert.True(add.Enabled);

            // Selecting an item raises no Click, so the handler is invoked directly to load the
            // selection before Edit is pressed.
            list.Items[1].Selected = true;
            call(menu, "accountListView_Click", list, EventArgs.Empty);
            modal(() => control<Button>(menu, "editAccount").PerformClick(), dialog =>
            {
                Assert.Equal("Beta Gıda", control<TextBox>(dialog, "companyName").Text);
                fill(dialog, "companyName", "Beta Gıda Ltd.");
                control<Button>(dialog, "saveButton").PerformClick();
            });
            // SubItems[1] holds the code and SubItems[2] the company name, so this row shows the
            // edited name.
            Assert.Equal("Beta Gıda Ltd.", list.Items[1].SubItems[2].Text);

            // "lfa" is a substring of "Alfa Ticaret" only, so the search leaves the single C1 row.
            control<TextBox>(menu, "accountMenuSearch").Text = "lfa";
            control<Button>(menu, "accountMenuSearchButton").PerformClick();
            Assert.Equal("C1", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);

            addProduct("P1", "8690001", 50, 100, 10);
            // The invoice rows are written straight to the tables with ids 1, tying one master,
            // one detail of 4 units and one 'out' movement to C1.
            scalar("INSERT INTO invoiceMaster (documentNumber, accountCode, invoiceAction) VALUES ('EVN-1', 'C1', 'sell')");
            scalar("INSERT INTO invoiceDetail (masterId, masterDocumentNumber, accountCode, productId, productQuantity) VALUES (1, 'EVN-1', 'C1', 1, 4)");
            scalar("INSERT INTO stockAction (stockId, act, quantityAdd, invoiceMasterId, invoiceDetailId, invoiceDocumentNumber) VALUES (1, 'out', 4, 1, 1, 'EVN-1')");
            list.Items[0].Selected = true;
            call(menu, "accountListView_Click", list, EventArgs.Empty);
            // The delete confirmation is answered with the helper's default Yes.
            modal(() => control<Button>(menu, "deleteAccount").PerformClick());
            // Every count is zero or more, so a sum of zero means the account, both invoice tables
            // and the 'out' movements are all empty.
            Assert.Equal(0L, count("SELECT COUNT(*) FROM account WHERE code = 'C1'") + count("SELECT COUNT(*) FROM invoiceMaster") + count("SELECT COUNT(*) FROM invoiceDetail") + count("SELECT COUNT(*) FROM stockAction WHERE act = 'out'"));
            // The stock column was set to 10 by addProduct and still reads 10 after the delete.
            Assert.Equal(10L, scalar("SELECT stock FROM stock"));
            Assert.Single(list.Items);
            menu.Close();
        }

        [Fact]
        public void parameters_boolAndQueryChoicesAreSaved_andTheInvoiceUsesThem()
        {
            addAccount("C1", "Alfa");
            addAccount("C2", "Beta");
            parameterList list = new parameterList();
            list.Show();
            DataGridView parameters = control<DataGridView>(list, "parameterListGrid");
            // Maps a parameter name to its grid row index. Single throws if the name is missing or
            // appears twice.
            Func<string, int> row = name => parameters.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["parameterName"].Value == name).Index;

            // Column 2 is used for the yes/no parameter and column 1 for the two account
            // parameters below.
            modal(() => call(list, "loadParameterParameterValue_Click", parameters, new DataGridViewCellEventArgs(2, row("invoiceSaveAfterClear"))), dialog =>
            {
                ComboBox choice = control<ComboBox>(dialog, "parameterChoice");
                Assert.Equal("Evet", choice.Text);
                choice.SelectedItem = "Hayır";
                control<Button>(dialog, "saveButton").PerformClick();
            });
            modal(() => call(list, "loadParameterParameterValue_Click", parameters, new DataGridViewCellEventArgs(1, row("defaultInvoiceAccountSell"))), dialog =>
            {
                ComboBox choice = control<ComboBox>(dialog, "parameterChoice");
                Assert.Equal(new object[] { "C1", "C2" }, choice.Items.Cast<object>());
                choice.SelectedItem = "C2";
                control<Button>(dialog, "saveButton").PerformClick();
            });
            // Text typed into the dialog is dropped because the dialog is cancelled, so the grid
            // keeps an empty value.
            modal(() => call(list, "loadParameterParameterValue_Click", parameters, new DataGridViewCellEventArgs(1, row("defaultInvoiceAccountBuy"))), dialog => fill(dialog, "parameterText", "C1"), DialogResult.Cancel);

            Assert.Equal("Hayır", parameters.Rows[row("invoiceSaveAfterClear")].Cells["parameterValue"].Value);
            Assert.Equal("C2", parameters.Rows[row("defaultInvoiceAccountSell")].Cells["parameterValue"].Value);
            Assert.Equal("", parameters.Rows[row("defaultInvoiceAccountBuy")].Cells["parameterValue"].Value);
            // The grid shows "Hayır", but the table stores "0" for it.
            Assert.Equal("0", scalar("SELECT parameterValue FROM parameterList WHERE parameterName = 'invoiceSaveAfterClear'"));
            globalVars.invoiceMainAction = "sell";
            // With the sell default now C2, a new invoice screen is already filled with that
            // account's name.
            Assert.Equal("Beta", control<TextBox>(new invoiceMain(), "accountName").Text);
            list.Close();
        }

        [Fact]
        public void users_addedAndEditedHere_logIn_andTakenOrEmptyNamesAreRefused()
        {
            parameterList list = new parameterList();
            list.Show();
            modal(() => control<Button>(list, "userInfo").PerformClick(), dialog =>
            {
                ListView users = control<ListView>(dialog, "userListView");
                Button save = control<Button>(dialog, "saveButton");
                Assert.Equal("admin", users.Items.Cast<ListViewItem>().Single().Text);
                // An empty password is refused with a message box. The name "Ayşe" stays in its
                // box for the later save, because fill only touches the controls it names.
                fill(dialog, "userName", "ayse", "password", "", "name", "Ayşe");
                Assert.True(isMessage(modal(() => save.PerformClick()).Single()));
                // An existing user name is refused as well.
                fill(dialog, "userName", "admin", "password", "1");
                Assert.True(isMessage(modal(() => save.PerformClick()).Single()));
                fill(dialog, "userName", "ayse", "password", "gizli", "surname", "Kaya");
                save.PerformClick();
                Assert.Equal(2, users.Items.Count);

                users.Items.Cast<ListViewItem>().Single(i => i.Text == "ayse").Selected = true;
                // Clicking a user switches the dialog to edit mode and loads that user's fields,
                // so the next save updates the row and adds none.
                call(dialog, "userListView_Click", users, EventArgs.Empty);
                Assert.True(globalVars.userInfoUserEditMode);
                Assert.Equal("Kaya", control<TextBox>(dialog, "surname").Text);
                fill(dialog, "password", "yeni");
                save.PerformClick();
            });
            // Only admin and ayse exist, which shows the edit did not insert a second row.
            Assert.Equal(2L, count("SELECT COUNT(*) FROM member"));

            // Clearing firstLogin stops the company form from opening during this login.
            scalar("UPDATE companyInfo SET firstLogin = 0");
            loginForm login = new loginForm();
            login.Show();
            fill(login, "userName", "ayse", "password", "yeni");
            // A successful login opens no message box. The member name comes from the first fill,
            // before the refused saves.
            Assert.Empty(modal(() => control<Button>(login, "loginButton").PerformClick()));
            Assert.Equal("Ayşe", globalVars.memMemberName);
            login.Close();
            list.Close();
        }

        [Fact]
        public void report_countsTodaysSalesOnly()
        {
            // Dates are written as text by the same pattern on both days. Only the day part
            // differs.
            string today = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.ttt");
            string yesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd hh:mm:ss.ttt");
            // Today's sales are 236.0 + 1000.5 = 1236.5 in tax and 118 + 400 = 518 at buying
            // price. Yesterday's sale and today's purchase are left out, so earnings are 1236.5 −
            // 518 = 718.5.
            foreach (object[] invoice in new[] { new object[] { today, "sell", 236.0, 118.0 }, new object[] { today, "sell", 1000.5, 400.0 }, new object[] { yesterday, "sell", 50.0, 10.0 }, new object[] { today, "buy", 70.0, 70.0 } })
            {
                scalar("INSERT INTO invoiceMaster (documentDate, invoiceAction, totalInTax, totalBuyInTax) VALUES (@p0, @p1, @p2, @p3)", invoice);
            }
            reportMenu menu = new reportMenu();
            menu.Show();
            control<Button>(menu, "button1").PerformClick();
            Form report = Application.OpenForms.OfType<reportToday>().Single();
            Assert.Equal("2", control<Label>(report, "invoiceCountValue").Text);
            // The report shows its figures with a dot between thousands and a comma before two
            // decimals.
            Assert.Equal("1.236,50", control<Label>(report, "totalInTaxValue").Text);
            Assert.Equal("518,00", control<Label>(report, "totalBuyInTaxValue").Text);
            Assert.Equal("718,50", control<Label>(report, "earningsValue").Text);
            report.Close();

            scalar("DELETE FROM invoiceMaster");
            // A new report built on an empty invoice table shows zero earnings.
            Assert.Equal("0,00", control<Label>(new reportToday(), "earningsValue").Text);
            menu.Close();
        }

        [Fact]
        public void sqliteErrors_areWrittenToTheLog()
        {
            // Without its table, the company form's load query fails. The form is still built, and
            // the failure is written to the log with the form and the operation in brackets.
            scalar("DROP TABLE companyInfo");
            new companyInfo();
            Assert.Contains("SQLite [companyInfo, Select]", System.IO.File.ReadAllText("log/log.txt"));
        }
    }
}
