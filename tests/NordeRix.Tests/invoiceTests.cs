/*
 * Drives the invoiceMain form end to end against the database and checks both the screen and the
 * invoiceMaster, invoiceDetail, stockAction and stock tables. Each test seeds accounts and
 * products, opens the form for sell or buy through a static global, and types codes into the grid.
 * It presses function keys by calling the form's KeyDown handler and clicks buttons or menu items.
 * Any step that can raise a dialog runs inside modal, whose callback acts on the dialog and whose
 * returned list lets a test count the forms that appeared. Expected amounts are strings with comma
 * decimals and are checked right after each change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NordeRix.Tests
{
    /// <summary>
    /// The helpers called bare here (addAccount, addProduct, scalar, count, control, call, modal,
    /// isMessage) are not defined in this class.
    /// </summary>
    public class invoiceTests : programTest
    {
        /// <summary>Opens the invoice screen the way the menu does.</summary>
        private static invoiceMain open(string action)
        {
            // The form takes sell or buy from this static value, so it is set before the form is
            // created. Being static, it also stays set for any later form.
            globalVars.invoiceMainAction = action;
            invoiceMain form = new invoiceMain();
            // Show raises Load, so the form's start-up work has run before the first assert. Each
            // test closes the form at its end.
            form.Show();
            return form;
        }

        private static DataGridView grid(invoiceMain form)
        {
            return control<DataGridView>(form, "invoiceSellDetail");
        }

        /// <summary>Types a code into a new line, as the user does in the grid's last row.</summary>
        private static System.Collections.Generic.List<Form> type(invoiceMain form, string code, Action<Form> handle = null, DialogResult answer = DialogResult.Yes)
        {
            DataGridView lines = grid(form);
            // Rows.Add returns the index of the row it appended. Making its productCode cell
            // current means the form sees the edit in that cell, as it would for a user typing
            // there.
            int row = lines.Rows.Add();
            lines.CurrentCell = lines.Rows[row].Cells["productCode"];
            // The value is assigned inside modal, so any dialog the lookup raises is handled.
            // Examples are the unknown-code question, answered with answer (Yes unless a test says
            // otherwise), and the new-product dialogs passed to handle.
            return modal(() => lines.Rows[row].Cells["productCode"].Value = code, handle, answer);
        }

        private static string cell(invoiceMain form, int row, string column)
        {
            // Convert.ToString turns a null cell value into "", so an empty cell compares equal to
            // "".
            return Convert.ToString(grid(form).Rows[row].Cells[column].Value);
        }

        private static string text(Control form, string name)
        {
            return control<Control>(form, name).Text;
        }

        private static void key(invoiceMain form, Keys keyCode, Action<Form> handle = null, DialogResult answer = DialogResult.Yes)
        {
            // Sends the key by calling the private invoiceMain_KeyDown handler by name, with the
            // form as sender, instead of posting a real keystroke. modal still catches whatever
            // the key opens.
            modal(() => call(form, "invoiceMain_KeyDown", form, new KeyEventArgs(keyCode)), handle, answer);
        }

        private static int lineCount(invoiceMain form)
        {
            // Skips the grid's new-row placeholder and any hidden row, so a line the form hides
            // instead of removing is not counted.
            return grid(form).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow && r.Visible);
        }

        [Fact]
        public void sale_withDefaultAccount_savesInvoiceDetailAndStockActionAndMovesStock()
        {
            addAccount("C1", "Müşteri A.Ş.");
            scalar("UPDATE parameterList SET parameterValue = 'C1' WHERE parameterName = 'defaultInvoiceAccountSell'");
            addProduct("P1", "8690001", 50, 100, 10);
            invoiceMain form = open("sell");
            Assert.Equal("Müşteri A.Ş.", text(form, "accountName"));

            type(form, "P1");
            int row = 0;
            // The first typed line sits in row 0. Setting the cell value directly is enough for
            // the totals below to be recalculated.
            grid(form).Rows[row].Cells["productQuantity"].Value = "2";
            Assert.Equal("Ürün P1", cell(form, row, "productName"));
            // Two units at 100 give 200 net; the asserted tax of 36 is 18 %, so the gross is 236.
            // The buy-side total in the database follows the same rate: 2 × 50 × 1,18 = 118.
            Assert.Equal("200,00", text(form, "priceTotal"));
            Assert.Equal("36,00", text(form, "priceTotalTax"));
            Assert.Equal("236,00", text(form, "priceTotalInTax"));

            var seen = modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick());
            // An empty list means the save raised no dialog at all.
            Assert.Empty(seen);
            Assert.Equal("Eklendi, Yeni kayıt bekliyor", text(form, "lastStatusDesc"));
            // After a save with the default settings the grid is emptied and the next number is
            // shown. "EVN-00000002" therefore means this invoice was stored as EVN-00000001.
            Assert.Equal(0, lineCount(form));
            Assert.Equal("EVN-00000002", text(form, "documentNumber"));

            Assert.Equal(236.0, scalar("SELECT totalInTax FROM invoiceMaster WHERE documentNumber = 'EVN-00000001' AND invoiceAction = 'sell' AND accountCode = 'C1'"));
            Assert.Equal(118.0, scalar("SELECT totalBuyInTax FROM invoiceMaster"));
            Assert.Equal(2L, scalar("SELECT productQuantity FROM invoiceDetail WHERE productCode = 'P1' AND productPrice = 100"));
            // Stock starts at 10, so one out movement of 2 leaves 8. The stock row and the
            // movement's quantityAfterAction agree on that value.
            Assert.Equal(1L, count("SELECT COUNT(*) FROM stockAction WHERE act = 'out' AND src = 'invoice' AND quantityAdd = 2 AND quantityAfterAction = 8"));
            Assert.Equal(8L, scalar("SELECT stock FROM stock WHERE code = 'P1'"));
            Assert.Equal(2L, scalar("SELECT stockOut FROM stock WHERE code = 'P1'"));
            form.Close();
        }

        [Fact]
        public void sale_underACultureWithADecimalDot_savesTheSameAmounts()
        {
            System.Globalization.CultureInfo turkish = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-CH formats decimals with a dot instead of a comma, so this test checks that the
            // stored amounts do not depend on the thread culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-CH");
            try
            {
                addAccount("C1", "Müşteri");
                addProduct("P1", "8690001", 500, 1000, 10);
                invoiceMain form = open("sell");
                control<TextBox>(form, "accountCode").Text = "C1";
                type(form, "P1");
                Assert.Empty(modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick()));
                // No quantity is set, so the line holds one unit: 1000 net plus 18 % gives 1180 in
                // the database.
                Assert.Equal(1180.0, scalar("SELECT totalInTax FROM invoiceMaster"));
                Assert.Equal(1000.0, scalar("SELECT productPrice FROM invoiceDetail"));
                form.Close();
            }
            finally
            {
                // Restores the saved culture even if an assert fails, so later tests still get
                // comma decimals.
                System.Threading.Thread.CurrentThread.CurrentCulture = turkish;
            }
        }

        [Fact]
        public void purchase_asTransfer_usesBuyPricesAndPutsStockIn()
        {
            addAccount("T1", "Tedarikçi Ltd.");
            scalar("UPDATE parameterList SET parameterValue = 'T1' WHERE parameterName = 'defaultInvoiceAccountBuy'");
            addProduct("P1", "8690001", 50, 100, 10);
            invoiceMain form = open("buy");
            Assert.Equal("Alış İşlemleri", form.Text);
            Assert.Equal("Tedarikçi Ltd.", text(form, "accountName"));
            control<ComboBox>(form, "invoiceBuyAction").SelectedIndex = 1;

            type(form, "P1");
            int row = 0;
            grid(form).Rows[row].Cells["productQuantity"].Value = "3";
            // A purchase is priced at the buy price: 3 × 50 = 150 net, plus 18 %, gives 177.
            Assert.Equal("177,00", text(form, "priceTotalInTax"));
            Assert.Empty(modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick()));

            Assert.Equal("transfer", scalar("SELECT invoiceBuyAction FROM invoiceMaster WHERE invoiceAction = 'buy'"));
            // A purchase moves stock in: 10 + 3 = 13, and the movement's source is the chosen
            // transfer action.
            Assert.Equal(1L, count("SELECT COUNT(*) FROM stockAction WHERE act = 'in' AND src = 'transfer' AND quantityAdd = 3 AND quantityAfterAction = 13"));
            Assert.Equal(13L, scalar("SELECT stock FROM stock WHERE code = 'P1'"));

            // Adds a sale invoice directly, so the list opened with F5 has a row that must not
            // appear on the buy screen.
            scalar("INSERT INTO invoiceMaster (documentNumber, invoiceAction) VALUES ('EVN-9', 'sell')");
            // Single() fails unless the list holds exactly one row, so the buy screen lists only
            // the buy invoice EVN-00000001.
            key(form, Keys.F5, list => Assert.Equal("EVN-00000001", control<ListView>(list, "invoiceListView").Items.Cast<ListViewItem>().Single().SubItems[1].Text));
            form.Close();
        }

        [Fact]
        public void pickers_fillTheAccountAndTheLine_productPagesKeepTheSearch()
        {
            addAccount("C1", "Birinci A.Ş.");
            addAccount("C2", "İkinci Ltd.");
            addProduct("P1", "8690001", 50, 100, 10);
            addProduct("P2", "8690002", 20, 40, 10);
            invoiceMain form = open("sell");

            // The account picker opens from the code box's click handler, called here by name.
            modal(() => call(form, "accountCode_Clicked", form, EventArgs.Empty), picker =>
            {
                ListView accounts = control<ListView>(picker, "accountListView");
                control<TextBox>(picker, "selectAccountListSearch").Text = "İkinci";
                // Typing the search text alone already narrows the list to the one matching
                // account.
                Assert.Single(accounts.Items);
                addAccount("C3", "İkinci Şube");
                // C3 is added after the first search, so the count of 2 proves the search button
                // queries the database again.
                control<Button>(picker, "selectAccountListSearchButton").PerformClick();
                Assert.Equal(2, accounts.Items.Count);
                accounts.Items[0].Selected = true;
                control<Button>(picker, "selectAccountButton").PerformClick();
            });
            // The first of the two matching rows is C2, and choosing it fills both the code and
            // the name boxes on the invoice.
            Assert.Equal("C2", text(form, "accountCode"));
            Assert.Equal("İkinci Ltd.", text(form, "accountName"));

            DataGridView lines = grid(form);
            lines.CurrentCell = lines.Rows[lines.NewRowIndex].Cells["productCode"];
            // Column 3 of the new row is double-clicked with productCode current, which opens the
            // product picker.
            modal(() => call(form, "invoiceCellDetail_DoubleClick", lines, new DataGridViewCellEventArgs(3, lines.NewRowIndex)), picker =>
            {
                ListView products = control<ListView>(picker, "productListView");
                Assert.Equal(2, products.Items.Count);
                // A non-numeric value here leaves the two products listed. Once the value is
                // cleared, Next gives an empty page.
                control<TextBox>(picker, "pagingNumber").Text = "x";
                Assert.Equal(2, products.Items.Count);
                control<TextBox>(picker, "pagingNumber").Text = "";
                control<Button>(picker, "pagingNext").PerformClick();
                Assert.Empty(products.Items);
                // Typing the search text brings the one match back. Next followed by Previous
                // returns to that same single row, so paging keeps the search.
                control<TextBox>(picker, "productSearchText").Text = "P2";
                Assert.Single(products.Items);
                control<Button>(picker, "pagingNext").PerformClick();
                control<Button>(picker, "pagingPrevious").PerformClick();
                Assert.Single(products.Items);
                products.Items[0].Selected = true;
                control<Button>(picker, "productListSelectButton").PerformClick();
            });
            Assert.Equal("P2", cell(form, 0, "productCode"));
            Assert.Equal("Ürün P2", cell(form, 0, "productName"));
            // One unit of P2 at 40, plus 18 %, gives 47,20.
            Assert.Equal("47,20", text(form, "priceTotalInTax"));
            form.Close();
        }

        [Fact]
        public void lines_lowerCaseCodeAndBarcodeFindTheProduct_repeatsMergePastAnEmptyLine_aFailedLookupFreesTheConnection_deleteUpdatesTotals()
        {
            addProduct("P1", "8690001", 50, 100, 10);
            addProduct("P2", "8690002", 20, 40, 10);
            addProduct("P9", "8690009", 5, 10, 10);
            scalar("UPDATE stock SET priceSellTaxInc = 2 WHERE code = 'P9'");
            invoiceMain form = open("sell");
            // The unknown code is answered No, and the cell ends up empty. The later lookups still
            // succeed, which is what the "frees the connection" part of the test name rests on.
            type(form, "YOK", null, DialogResult.No);
            Assert.Equal("", cell(form, 0, "productCode"));
            type(form, "P9");
            // The lower-case code finds P1 and lands in row 2, because rows 0 and 1 are taken.
            type(form, "p1");
            Assert.Equal("P1", cell(form, 2, "productCode"));
            // Typing P1's barcode merges into row 2, past the empty row 0, and raises its quantity
            // to 2 instead of adding a fourth line.
            type(form, "8690001");
            Assert.Equal(3, lineCount(form));
            Assert.Equal("2", cell(form, 2, "productQuantity"));
            type(form, "P2");
            Assert.Equal(4, lineCount(form));
            // 283,20 equals the P1 and P2 lines alone, (200 + 40) × 1,18, so P9's line adds
            // nothing to this total.
            Assert.Equal("283,20", text(form, "priceTotalInTax"));

            // A click on column 15 of row 3 asks for confirmation with a message. The default Yes
            // answer removes the P2 line, leaving 200 × 1,18 = 236.
            var seen = modal(() => call(form, "invoiceSellDetail_CellClick", grid(form), new DataGridViewCellEventArgs(15, 3)));
            Assert.True(isMessage(seen.Single()));
            Assert.Equal(3, lineCount(form));
            Assert.Equal("236,00", text(form, "priceTotalInTax"));
            Assert.Equal("2", text(form, "addedRowSize"));
            form.Close();
        }

        [Fact]
        public void negativeStock_warnsAndSavesOnlyWhenAccepted()
        {
            addAccount("C1", "Müşteri");
            // P1 starts with 1 in stock, so selling 3 drives it below zero.
            addProduct("P1", "8690001", 50, 100, 1);
            invoiceMain form = open("sell");
            control<TextBox>(form, "accountCode").Text = "C1";
            type(form, "P1");
            int row = 0;
            grid(form).Rows[row].Cells["productQuantity"].Value = "3";

            // Two dialogs appear when the answer is No, and nothing is saved.
            var seen = modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick(), null, DialogResult.No);
            Assert.Equal(2, seen.Count);
            Assert.Equal(0L, count("SELECT COUNT(*) FROM invoiceMaster"));

            // Answering Yes saves with a single dialog, and stock falls to 1 − 3 = −2.
            seen = modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick());
            Assert.Single(seen);
            Assert.Equal(-2L, scalar("SELECT stock FROM stock WHERE code = 'P1'"));
            form.Close();
        }

        [Fact]
        public void unknownAccountAndNoLines_areRefusedWithAMessage()
        {
            invoiceMain form = open("sell");
            control<TextBox>(form, "accountCode").Text = "YOK";
            // An unknown account on an invoice with no lines still produces only one message and
            // no stored invoice.
            Assert.Single(modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick()));
            Assert.Equal(0L, count("SELECT COUNT(*) FROM invoiceMaster"));
            form.Close();
        }

        [Fact]
        public void quickAdd_mergesRepeatsIntoOneLine_andIgnoresABadQuantity()
        {
            addProduct("P1", "8690001", 50, 100, 10);
            invoiceMain form = open("sell");
            DataGridView lines = grid(form);
            lines.CurrentCell = lines.Rows[lines.NewRowIndex].Cells["productCode"];
            // F12 opens the quick-add dialog while the new row's code cell is current.
            key(form, Keys.F12, dialog =>
            {
                TextBox barcode = control<TextBox>(dialog, "productBarcode");
                TextBox quantity = control<TextBox>(dialog, "productQuantity");
                Assert.Equal("1", quantity.Text);
                barcode.Text = "P1";
                quantity.Text = "3";
                ((invoiceSpeedAdd)dialog).button1.PerformClick();
                Assert.Equal("", barcode.Text);
                barcode.Text = "8690001";
                quantity.Text = "2";
                // Enter sent to the dialog's OnKeyDown adds the line the same way as the button.
                call(dialog, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                barcode.Text = "P1";
                quantity.Text = "0";
                ((invoiceSpeedAdd)dialog).button1.PerformClick();
            });
            Assert.Equal(1, lineCount(form));
            // The entries 3 and 2 merge into one line of 5, and the zero-quantity entry is
            // ignored: 5 × 100 × 1,18 = 590.
            Assert.Equal("5", cell(form, 0, "productQuantity"));
            Assert.Equal("590,00", text(form, "priceTotalInTax"));
            form.Close();
        }

        [Fact]
        public void unknownCode_createsTheProductThroughBothDialogs_andFillsTheLine()
        {
            addAccount("C1", "Müşteri");
            invoiceMain form = open("sell");
            control<TextBox>(form, "accountCode").Text = "C1";
            // For an unknown code, the test picks the code option in the first dialog and fills
            // the second. An empty save there raises one message before the real save.
            var seen = type(form, "URUN7", dialog =>
            {
                if (dialog is invoiceStockAddSelection)
                {
                    control<Button>(dialog, "codeButton").PerformClick();
                }
                else if (dialog is invoiceStockAddAdd)
                {
                    Assert.Equal("URUN7", control<TextBox>(dialog, "code").Text);
                    Assert.Single(modal(() => control<Button>(dialog, "saveButton").PerformClick()));
                    control<TextBox>(dialog, "barcode").Text = "8699999";
                    control<TextBox>(dialog, "productName").Text = "Yeni Ürün";
                    control<TextBox>(dialog, "priceSell").Text = "12,50";
                    // Index 1 marks the sell price as tax-included. The line then shows the
                    // matching text, the stored value is 1, and the gross total is the plain
                    // 12,50.
                    control<ComboBox>(dialog, "priceSellTaxInc").SelectedIndex = 1;
                    control<Button>(dialog, "saveButton").PerformClick();
                }
            });
            Assert.True(globalVars.invoiceStockSelectionAdd);
            Assert.Equal("Yeni Ürün", cell(form, 0, "productName"));
            Assert.Equal("KDV Dahil", cell(form, 0, "productPriceSellTax"));
            Assert.Equal("12,50", text(form, "priceTotalInTax"));
            Assert.Equal("Bilgilendirme", modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick()).Single().Text);
            Assert.Equal(1L, count("SELECT COUNT(*) FROM invoiceDetail WHERE productName = 'Yeni Ürün'"));
            // The new product starts with no stock, so selling one leaves −1.
            Assert.Equal(-1L, scalar("SELECT stock FROM stock WHERE code = 'URUN7' AND barcode = '8699999' AND priceSell = 12.5 AND priceSellTaxInc = 1"));

            Assert.Empty(type(form, "urun7"));
            Assert.Equal("URUN7", cell(form, 0, "productCode"));
            Assert.Empty(type(form, "8699999"));
            Assert.Equal("2", cell(form, 0, "productQuantity"));
            form.Close();
        }

        private static invoiceMain savedSale()
        {
            addAccount("C1", "Müşteri");
            addProduct("P1", "8690001", 50, 100, 10);
            addProduct("P2", "8690002", 20, 40, 10);
            // Turning this setting off keeps the saved invoice on screen, which the edit, cancel
            // and delete tests rely on. The result is P1 × 2 and P2 × 1: 240 × 1,18 = 283,20, with
            // stock of 8 and 9.
            scalar("UPDATE parameterList SET parameterValue = '0' WHERE parameterName = 'invoiceSaveAfterClear'");
            invoiceMain form = open("sell");
            control<TextBox>(form, "accountCode").Text = "C1";
            type(form, "P1");
            grid(form).Rows[0].Cells["productQuantity"].Value = "2";
            type(form, "P2");
            Assert.Empty(modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick()));
            return form;
        }

        private static void pickFirstInvoice(Form list)
        {
            // Chooses the first row of the invoice list and confirms it. This is the callback used
            // with F5 and the List menu item.
            control<ListView>(list, "invoiceListView").Items[0].Selected = true;
            control<Button>(list, "invoiceListSelectButton").PerformClick();
        }

        [Fact]
        public void storedSale_isListedLoadedEditedCancelledAndDeleted_byTheKeys()
        {
            invoiceMain form = savedSale();
            Assert.Equal("Eklendi", text(form, "lastStatusDesc"));
            // After the save the invoice stays shown but the grid is disabled until edit mode is
            // entered.
            Assert.False(grid(form).Enabled);
            Assert.Equal(2, lineCount(form));

            // F6 starts a new invoice, and F5 with the picker reloads the stored one.
            key(form, Keys.F6);
            Assert.Equal(0, lineCount(form));
            key(form, Keys.F5, pickFirstInvoice);
            Assert.Equal(2, lineCount(form));
            Assert.Equal("Müşteri", text(form, "accountName"));
            Assert.Equal("283,20", text(form, "priceTotalInTax"));
            Assert.Equal("KDV Hariç", cell(form, 0, "productPriceSellTax"));

            // F3 enters edit mode, and F7 cancels it, bringing back the stored quantity of 2.
            key(form, Keys.F3);
            grid(form).Rows[0].Cells["productQuantity"].Value = "5";
            key(form, Keys.F7);
            Assert.Equal("2", cell(form, 0, "productQuantity"));

            key(form, Keys.F3);
            grid(form).Rows[0].Cells["productQuantity"].Value = "4";
            // P1 is raised to 4 and the P2 line removed: 4 × 100 × 1,18 = 472. On save, the
            // removed line's detail row is deleted and P2's stock goes back to 10.
            modal(() => call(form, "invoiceSellDetail_CellClick", grid(form), new DataGridViewCellEventArgs(15, 1)));
            Assert.Equal("472,00", text(form, "priceTotalInTax"));
            key(form, Keys.F2);
            Assert.Equal("Güncellendi", text(form, "lastStatusDesc"));
            Assert.Equal(4L, scalar("SELECT productQuantity FROM invoiceDetail WHERE productCode = 'P1'"));
            Assert.Equal(472.0, scalar("SELECT totalInTax FROM invoiceMaster"));
            Assert.Equal(0L, count("SELECT COUNT(*) FROM invoiceDetail WHERE productCode = 'P2'"));
            Assert.Equal(10L, scalar("SELECT stock FROM stock WHERE code = 'P2'"));

            // F4 deletes the invoice, its lines and its out movements, and P1's stock returns to
            // 10.
            key(form, Keys.F4);
            Assert.Equal(0L, count("SELECT COUNT(*) FROM invoiceMaster") + count("SELECT COUNT(*) FROM invoiceDetail") + count("SELECT COUNT(*) FROM stockAction WHERE act = 'out'"));
            Assert.Equal(10L, scalar("SELECT stock FROM stock WHERE code = 'P1'"));
            form.Close();
        }

        /// <summary>Picks the stored invoice with Listele, changes one cell in edit mode and saves.</summary>
        private static void editStored(invoiceMain form, int row, string column, string value)
        {
            // Loads the stored invoice, enters edit mode, changes a single cell and saves, in the
            // order the form needs.
            key(form, Keys.F5, pickFirstInvoice);
            key(form, Keys.F3);
            grid(form).Rows[row].Cells[column].Value = value;
            key(form, Keys.F2);
        }

        [Fact]
        public void editedLine_withAnotherProduct_movesTheStockMovementToIt()
        {
            invoiceMain form = savedSale();
            addProduct("P3", "8690003", 30, 60, 5);
            editStored(form, 1, "productCode", "P3");
            // The stored line keeps id 2 but now holds P3, and its movement points to P3, the
            // third product added. P2 goes back to 10 and P3 drops to 5 − 1 = 4.
            Assert.Equal("P3", scalar("SELECT productCode FROM invoiceDetail WHERE id = 2"));
            Assert.Equal(3L, scalar("SELECT stockId FROM stockAction WHERE act = 'out' AND invoiceDetailId = 2"));
            Assert.Equal(10L, scalar("SELECT stock FROM stock WHERE code = 'P2'"));
            Assert.Equal(4L, scalar("SELECT stock FROM stock WHERE code = 'P3'"));
            form.Close();
        }

        [Fact]
        public void editedLine_withAnotherQuantity_rewritesItsStockMovement()
        {
            invoiceMain form = savedSale();
            editStored(form, 0, "productQuantity", "5");
            // The existing movement is rewritten to 5, not added to: stock is 10 − 5 = 5 and
            // stockOut is 5, not 2 + 5.
            Assert.Equal(5L, scalar("SELECT quantityAdd FROM stockAction WHERE act = 'out' AND invoiceDetailId = 1"));
            Assert.Equal(5L, scalar("SELECT stock FROM stock WHERE code = 'P1'"));
            Assert.Equal(5L, scalar("SELECT stockOut FROM stock WHERE code = 'P1'"));
            form.Close();
        }

        [Fact]
        public void editedLine_changedToAnotherLinesProduct_mergesAndDeletesItsStoredLine()
        {
            invoiceMain form = savedSale();
            editStored(form, 1, "productCode", "P1");
            Assert.Equal("Güncellendi", text(form, "lastStatusDesc"));
            // Changing the P2 line to P1 merges it into the P1 line, 2 + 1 = 3. One detail row and
            // one movement remain, P1 stock is 10 − 3 = 7, and P2 gets its unit back.
            Assert.Equal(3L, scalar("SELECT productQuantity FROM invoiceDetail WHERE productCode = 'P1'"));
            Assert.Equal(1L, count("SELECT COUNT(*) FROM invoiceDetail"));
            Assert.Equal(1L, count("SELECT COUNT(*) FROM stockAction WHERE act = 'out'"));
            Assert.Equal(7L, scalar("SELECT stock FROM stock WHERE code = 'P1'"));
            Assert.Equal(10L, scalar("SELECT stock FROM stock WHERE code = 'P2'"));
            form.Close();
        }

        [Fact]
        public void editedLine_changedToAnotherProductThenDeleted_givesItsOwnProductTheStockBack()
        {
            invoiceMain form = savedSale();
            addProduct("P3", "8690003", 30, 60, 5);
            key(form, Keys.F5, pickFirstInvoice);
            key(form, Keys.F3);
            grid(form).Rows[1].Cells["productCode"].Value = "P3";
            modal(() => call(form, "invoiceSellDetail_CellClick", grid(form), new DataGridViewCellEventArgs(15, 1)));
            key(form, Keys.F2);
            Assert.Equal(1L, count("SELECT COUNT(*) FROM invoiceDetail"));
            // The line is changed to P3 and then removed before saving. The stock goes back to P2,
            // the product stored on that line, and P3 stays at 5.
            Assert.Equal(10L, scalar("SELECT stock FROM stock WHERE code = 'P2'"));
            Assert.Equal(5L, scalar("SELECT stock FROM stock WHERE code = 'P3'"));
            form.Close();
        }

        [Fact]
        public void failedSaveOrDelete_isRolledBackWhole_andReported()
        {
            invoiceMain form = savedSale();
            addProduct("P3", "8690003", 30, 60, 5);
            // The trigger makes any insert of a P3 line fail inside the database.
            scalar("CREATE TRIGGER refuseP3 BEFORE INSERT ON invoiceDetail WHEN NEW.productCode = 'P3' BEGIN SELECT RAISE(ABORT, 'refused'); END");
            // No F5 is needed here, because savedSale left the invoice on screen.
            key(form, Keys.F3);
            grid(form).Rows[0].Cells["productQuantity"].Value = "4";
            type(form, "P3");
            // The handler is called directly rather than through key, so the returned dialogs can
            // be checked. The failed save leaves P1 at quantity 2 and stock 8.
            var seen = modal(() => call(form, "invoiceMain_KeyDown", form, new KeyEventArgs(Keys.F2)));
            Assert.True(isMessage(seen.Single()));
            Assert.Equal(1L, count("SELECT COUNT(*) FROM invoiceMaster"));
            Assert.Equal(2L, scalar("SELECT productQuantity FROM invoiceDetail WHERE productCode = 'P1'"));
            Assert.Equal(8L, scalar("SELECT stock FROM stock WHERE code = 'P1'"));

            // The current log length is noted first, so only text written by the next failure is
            // searched.
            int logged = System.IO.File.Exists("log/log.txt") ? System.IO.File.ReadAllText("log/log.txt").Length : 0;
            scalar("CREATE TRIGGER keepLines BEFORE DELETE ON invoiceDetail BEGIN SELECT RAISE(ABORT, 'refused'); END");
            modal(() => call(form, "invoiceSellDetail_CellClick", grid(form), new DataGridViewCellEventArgs(15, 1)));
            // With detail deletes refused, saving the removed line fails as a whole: the master
            // keeps 283,2 and the log records the failure.
            Assert.True(isMessage(modal(() => call(form, "invoiceMain_KeyDown", form, new KeyEventArgs(Keys.F2))).Single()));
            Assert.Equal(283.2, scalar("SELECT totalInTax FROM invoiceMaster"));
            Assert.Equal(2L, scalar("SELECT productQuantity FROM invoiceDetail WHERE productCode = 'P1'"));
            Assert.Contains("SQLite [invoiceMaster, Update]", System.IO.File.ReadAllText("log/log.txt").Substring(logged));
            scalar("DROP TRIGGER keepLines");

            key(form, Keys.F6);
            type(form, "P1");
            type(form, "P3");
            Assert.Single(modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick()));
            // The new invoice with P3 is refused and leaves no master or detail rows of its own.
            // The sum of 1 counts only the first invoice.
            Assert.Equal(1L, count("SELECT COUNT(*) FROM invoiceMaster") + count("SELECT COUNT(*) FROM invoiceDetail WHERE masterId <> 1"));
            Assert.Equal(8L, scalar("SELECT stock FROM stock WHERE code = 'P1'"));

            scalar("CREATE TRIGGER keepMovements BEFORE DELETE ON stockAction BEGIN SELECT RAISE(ABORT, 'refused'); END");
            key(form, Keys.F5, pickFirstInvoice);
            key(form, Keys.F4);
            // With movement deletes refused, F4 leaves the master and both of its lines in place:
            // 1 + 2 = 3.
            Assert.Equal(3L, count("SELECT COUNT(*) FROM invoiceMaster") + count("SELECT COUNT(*) FROM invoiceDetail"));
            form.Close();
        }

        [Fact]
        public void saleLeftOnScreen_isCancelledEditedAndDeletedAsTheStoredInvoice()
        {
            invoiceMain form = savedSale();
            key(form, Keys.F3);
            grid(form).Rows[0].Cells["productQuantity"].Value = "7";
            key(form, Keys.F7);
            Assert.Equal("2", cell(form, 0, "productQuantity"));
            key(form, Keys.F3);
            grid(form).Rows[0].Cells["productQuantity"].Value = "5";
            // Without reloading, the invoice still on screen is updated in place: the two detail
            // rows remain and P1 becomes 5.
            key(form, Keys.F2);
            Assert.Equal("Güncellendi", text(form, "lastStatusDesc"));
            Assert.Equal(2L, count("SELECT COUNT(*) FROM invoiceDetail"));
            Assert.Equal(5L, scalar("SELECT productQuantity FROM invoiceDetail WHERE productCode = 'P1'"));

            key(form, Keys.F4);
            Assert.Equal(0L, count("SELECT COUNT(*) FROM invoiceMaster") + count("SELECT COUNT(*) FROM invoiceDetail") + count("SELECT COUNT(*) FROM stockAction WHERE act = 'out'"));
            Assert.Equal(10L, scalar("SELECT stock FROM stock WHERE code = 'P1'"));
            form.Close();
        }

        [Fact]
        public void storedOneLineSale_loadsItsTotalsAndLineCount_andSavesHeaderChanges()
        {
            addAccount("C1", "Müşteri");
            addAccount("C2", "Yeni Müşteri");
            addProduct("P1", "8690001", 50, 100, 10);
            invoiceMain form = open("sell");
            control<TextBox>(form, "accountCode").Text = "C1";
            type(form, "P1");
            grid(form).Rows[0].Cells["productQuantity"].Value = "3";
            Assert.Empty(modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick()));
            key(form, Keys.F5, pickFirstInvoice);
            // One line of P1 × 3 loads as 300 × 1,18 = 354, and the line counter shows 1.
            Assert.Equal("354,00", text(form, "priceTotalInTax"));
            Assert.Equal("1", text(form, "addedRowSize"));

            key(form, Keys.F3);
            control<ComboBox>(form, "paymentType").SelectedIndex = 1;
            // The lower-case code is matched to C2, and its name is written to both the master and
            // the detail rows.
            control<TextBox>(form, "accountCode").Text = "c2";
            key(form, Keys.F2);
            Assert.Equal("Güncellendi", text(form, "lastStatusDesc"));
            // Index 1 of the payment combo is stored as "credit".
            Assert.Equal("credit", scalar("SELECT paymentType FROM invoiceMaster WHERE accountCode = 'C2' AND accountName = 'Yeni Müşteri'"));
            Assert.Equal("Yeni Müşteri", scalar("SELECT accountName FROM invoiceDetail WHERE accountCode = 'C2'"));
            form.Close();
        }

        [Fact]
        public void dosyaMenu_itemsDoWhatTheirButtonsDo()
        {
            invoiceMain form = savedSale();
            // The first item of toolStrip1 is the drop-down menu, and its items are looked up by
            // name.
            ToolStripDropDownButton menu = (ToolStripDropDownButton)control<ToolStrip>(form, "toolStrip1").Items[0];
            Func<string, ToolStripItem> item = name => menu.DropDownItems[name];

            // Each menu item runs inside modal so any dialog it raises is handled. The status
            // texts and data checks match those of the matching keys.
            modal(() => item("toolboxNewButton").PerformClick());
            Assert.Equal("Yeni kayıt bekliyor", text(form, "lastStatusDesc"));
            modal(() => item("toolboxListButton").PerformClick(), pickFirstInvoice);
            Assert.Equal("Düzenleme", text(form, "lastStatusDesc"));
            modal(() => item("toolboxEditButton").PerformClick());
            Assert.True(grid(form).Enabled);
            grid(form).Rows[0].Cells["productQuantity"].Value = "3";
            modal(() => item("toolboxCancelButton").PerformClick());
            Assert.Equal("2", cell(form, 0, "productQuantity"));
            modal(() => item("toolboxEditButton").PerformClick());
            grid(form).Rows[0].Cells["productQuantity"].Value = "3";
            modal(() => item("toolboxSaveButton").PerformClick());
            Assert.Equal("Güncellendi", text(form, "lastStatusDesc"));
            modal(() => item("toolboxDeleteButton").PerformClick());
            Assert.Equal(0L, count("SELECT COUNT(*) FROM invoiceMaster"));
            form.Close();
        }
    }
}
