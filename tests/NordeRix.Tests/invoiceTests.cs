using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NordeRix.Tests
{
    public class invoiceTests : programTest
    {
        /// <summary>Opens the invoice screen the way the menu does.</summary>
        private static invoiceMain open(string action)
        {
            globalVars.invoiceMainAction = action;
            invoiceMain form = new invoiceMain();
            form.Show();
            return form;
        }

        private static DataGridView grid(invoiceMain form)
        {
            return control<DataGridView>(form, "invoiceSellDetail");
        }

        /// <summary>Types a code into a new line, as the user does in the grid's last row.</summary>
        private static int type(invoiceMain form, string code, Action<Form> handle = null)
        {
            DataGridView lines = grid(form);
            int row = lines.Rows.Add();
            lines.CurrentCell = lines.Rows[row].Cells["productCode"];
            modal(() => lines.Rows[row].Cells["productCode"].Value = code, handle);
            return row;
        }

        private static string cell(invoiceMain form, int row, string column)
        {
            return Convert.ToString(grid(form).Rows[row].Cells[column].Value);
        }

        private static string text(Control form, string name)
        {
            return control<Control>(form, name).Text;
        }

        private static void key(invoiceMain form, Keys keyCode, Action<Form> handle = null, DialogResult answer = DialogResult.Yes)
        {
            modal(() => call(form, "invoiceMain_KeyDown", form, new KeyEventArgs(keyCode)), handle, answer);
        }

        private static int lineCount(invoiceMain form)
        {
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

            int row = type(form, "P1");
            grid(form).Rows[row].Cells["productQuantity"].Value = "2";
            Assert.Equal("Ürün P1", cell(form, row, "productName"));
            Assert.Equal("200,00", text(form, "priceTotal"));
            Assert.Equal("36,00", text(form, "priceTotalTax"));
            Assert.Equal("236,00", text(form, "priceTotalInTax"));

            var seen = modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick());
            Assert.Empty(seen);
            Assert.Equal("Eklendi, Yeni kayıt bekliyor", text(form, "lastStatusDesc"));
            Assert.Equal(0, lineCount(form));
            Assert.Equal("EVN-00000002", text(form, "documentNumber"));

            Assert.Equal(236.0, scalar("SELECT totalInTax FROM invoiceMaster WHERE documentNumber = 'EVN-00000001' AND invoiceAction = 'sell' AND accountCode = 'C1'"));
            Assert.Equal(118.0, scalar("SELECT totalBuyInTax FROM invoiceMaster"));
            Assert.Equal(2L, scalar("SELECT productQuantity FROM invoiceDetail WHERE productCode = 'P1' AND productPrice = 100"));
            Assert.Equal(1L, count("SELECT COUNT(*) FROM stockAction WHERE act = 'out' AND src = 'invoice' AND quantityAdd = 2 AND quantityAfterAction = 8"));
            Assert.Equal(8L, scalar("SELECT stock FROM stock WHERE code = 'P1'"));
            Assert.Equal(2L, scalar("SELECT stockOut FROM stock WHERE code = 'P1'"));
            form.Close();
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

            int row = type(form, "P1");
            grid(form).Rows[row].Cells["productQuantity"].Value = "3";
            Assert.Equal("177,00", text(form, "priceTotalInTax"));
            Assert.Empty(modal(() => control<Button>(form, "invoiceMainSaveButton").PerformClick()));

            Assert.Equal("transfer", scalar("SELECT invoiceBuyAction FROM invoiceMaster WHERE invoiceAction = 'buy'"));
            Assert.Equal(1L, count("SELECT COUNT(*) FROM stockAction WHERE act = 'in' AND src = 'transfer' AND quantityAdd = 3 AND quantityAfterAction = 13"));
            Assert.Equal(13L, scalar("SELECT stock FROM stock WHERE code = 'P1'"));
            form.Close();
        }
    }
}
