/*
 * Drives a Windows Forms screen that enters, shows, edits and deletes one sales or purchase
 * invoice in SQLite; globalVars.invoiceMainAction picks sell or buy before the form is built. Grid
 * events form a chain: a product code is looked up in stock, calculateRow prices the line,
 * updatePriceTotal sums the footer, and a repeated product merges into its earlier line. The save
 * writes invoiceMaster, invoiceDetail and stockAction rows in one transaction and keeps the stock
 * card counts in step. One shared connection field serves every method, so helpers that can run
 * inside the save check whether it is open first. Edit state, the selected invoice id and dialog
 * results pass through globalVars.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace NordeRix
{
   public partial class invoiceMain : Form
   {

      /// <summary>
      /// The single connection every method uses. Methods that run on their own open and close it.
      /// Helpers that can also run inside the save or another open block (accountCode_Change,
      /// rebuildStockSize, updateStockStatus, createCleanForm) first note whether it is already
      /// open and then leave it as they found it, so they do not close it under a running
      /// transaction.
      /// </summary>
      private SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");

      /// <summary>
      /// Row of the last double-click on the grid. invoiceCellDetail_DoubleClick stores it and
      /// invoiceCellDetail_DoubleClick_FormClose writes the picked product code into that row once
      /// the modal picker closes, so the two handlers work as a pair.
      /// </summary>
      int doubleClickSelectedRowIndex = 0;

      /// <summary>
      /// Reads stored settings by name. The form reads defaultInvoiceAccountSell,
      /// defaultInvoiceAccountBuy and invoiceSaveAfterClear through it, each as an object whose
      /// parameterValue is compared with strings.
      /// </summary>
      globalParameter gp = new globalParameter();
      numberFormatter nf = new numberFormatter();
      /// <summary>
      /// Writes caught SQLite failures away with their stack trace and a short tag naming the table
      /// and statement, as in the invoice number lookup, the account lookup and the save's insert
      /// paths.
      /// </summary>
      logAction LogAction = new logAction();

      /// <summary>
      /// Target address of the banner, set by loadBannerFromInternet and opened by
      /// bannerArea_1_Click. When no banner matched, it stays empty and no click handler is
      /// attached either.
      /// </summary>
      string bannerClickUrl = "";

      /// <summary>
      /// True while the quick-add dialog is open. mergeRows reads it to take the added quantity
      /// from globalVars.invoiceAddSpeedQuantity rather than from the row being merged away;
      /// speedAddButton_Close clears it again.
      /// </summary>
      bool invoiceSpeedAddShow = false;

      /// <summary>
      /// Builds the form for the mode in globalVars.invoiceMainAction, which must be set before the
      /// form is created: "buy" shows the purchase price columns and the movement choice, any other
      /// value gives the sales layout. It then fills the default account, today's date, a proposed
      /// document number from the highest invoiceMaster id, and the banner when
      /// globalVars.internetConnection is set.
      /// </summary>
      public invoiceMain()
      {
         InitializeComponent();
         // Add key binding
         // Form will intercept key combo
         KeyPreview = true;
         // Add key event handler
         KeyDown += invoiceMain_KeyDown;

         // Sales title unless the mode is buy; the same string check decides calculateRow's price
         // choice and the save's invoiceAction.
         string formTitle = "Satış İşlemleri";
         if (globalVars.invoiceMainAction == "buy")
         {
            formTitle = "Alış İşlemleri";
            invoiceSellDetail.Columns["productPriceBuy"].Visible = true;
            invoiceSellDetail.Columns["productPriceBuyTax"].Visible = true;
            // Narrows the name column from the designer's 270 pixels to 230 to make room for the
            // two purchase columns shown above.
            invoiceSellDetail.Columns["productName"].Width = 230;

            invoiceBuyActionLabel.Visible = true;
            invoiceBuyAction.Visible = true;
            // Index 0 is the first designer item, which the save stores as "invoice"; index 1 is
            // stored as "transfer".
            invoiceBuyAction.SelectedIndex = 0;

            // A non-empty stored default goes into accountCode, and that assignment raises
            // TextChanged, so accountCode_Change looks the account up and fills its name right
            // here in the constructor.
            dynamic defaultAccountID = gp.getParameter("defaultInvoiceAccountBuy");
            if (defaultAccountID.parameterValue != "")
            {
               accountCode.Text = defaultAccountID.parameterValue;
            }
         }
         else
         {
            dynamic defaultAccountID = gp.getParameter("defaultInvoiceAccountSell");
            if (defaultAccountID.parameterValue != "")
            {
               accountCode.Text = defaultAccountID.parameterValue;
            }
         }
         this.Text = formTitle;
         DateTime dbNow = System.DateTime.Now;
         // The picker uses the custom format dd.MM.yyyy, so the date is set by text in that same
         // format.
         documentDate.Text = dbNow.ToString("dd.MM.yyyy");

         // The proposed number is the prefix, a dash and the next id padded to eight digits; with
         // no invoices yet it stays EVN-00000001.
         String invoicePrefix = "EVN";
         String invoiceName = invoicePrefix + "-00000001";

         paymentType.SelectedIndex = 0;

         connection.Open();
         // MAX(id) is NULL on an empty table, whose text through the reader is empty, so the guard
         // below keeps the default number. Example: a highest id of 41 gives 42, formatted as
         // 00000042, so the number becomes EVN-00000042.
         SQLiteCommand lastInvoiceCommand = new SQLiteCommand( "SELECT MAX(id) AS lastInvoiceId FROM invoiceMaster  ", connection);
         SQLiteDataReader lastInvoiceCommandData = null;
         try
         {
            // An aggregate query returns one row even on an empty table, so HasRows is true and
            // the value test below does the real work.
            lastInvoiceCommandData = lastInvoiceCommand.ExecuteReader();
            lastInvoiceCommandData.Read();

            if (lastInvoiceCommandData.HasRows && lastInvoiceCommandData["lastInvoiceId"].ToString() != "")
            {
               int lastInvoiceId = Convert.ToInt32(lastInvoiceCommandData["lastInvoiceId"].ToString()) + 1;
               String lastInvoiceIDStr = String.Format("{0:00000000}", lastInvoiceId);
               invoiceName = invoicePrefix + "-" + lastInvoiceIDStr;
            }
            lastInvoiceCommandData.Close();
         }
         catch (SQLiteException exLastInvoiceCommandData)
         {
            // A failed lookup is only logged; the form still opens with the default number.
            LogAction.LogWrite(exLastInvoiceCommandData.Message + "\r\n" + exLastInvoiceCommandData.StackTrace, "SQLite [invoiceMaster, Select]");
         }
         connection.Close();
         documentNumber.Text = invoiceName;


         // internet bağlantısı varsa banner alanı enable yapılacak
         bannerArea_1.Visible = false;
         // Loading the banner list and image happens synchronously inside the constructor, so a
         // slow banner host delays the form's construction.
         if (globalVars.internetConnection)
         {
            bannerArea_1.Visible = true;
            loadBannerFromInternet();
         }

         // Form kapanırken işlemlerin temizlenmesi
         FormClosing += new FormClosingEventHandler(invoiceMain_FormClosing);
      }

      /// <summary>
      /// Maps function keys to the same handlers the buttons and menu items call. Each key except
      /// F12 first checks that its button is enabled, so the keys follow the state set by
      /// invoiceButtonActivity; F12 goes straight to speedAddButton_Click, which makes its own
      /// check that the grid is enabled. KeyPreview in the constructor lets these keys work while a
      /// grid cell or text box has focus.
      /// </summary>
      private void invoiceMain_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.F2)
         {
            if (invoiceMainSaveButton.Enabled == true)
            {
               // The KeyEventArgs is passed on as plain EventArgs; none of the called handlers
               // reads its arguments.
               invoiceSellMainSave_Click(sender, e);
            }
         }
         else if (e.KeyCode == Keys.F3)
         {
            if (invoiceMainEditButton.Enabled == true)
            {
               invoiceMainEditButton_Click(sender, e);
            }
         }
         else if (e.KeyCode == Keys.F4)
         {
            if (invoiceMainDeleteButton.Enabled == true)
            {
               invoiceMainDeleteButton_Click(sender, e);
            }
         }
         else if (e.KeyCode == Keys.F5)
         {
            if (invoiceMainListButton.Enabled == true)
            {
               invoiceListButton_Click(sender, e);
            }
         }
         else if (e.KeyCode == Keys.F6)
         {
            if (invoiceMainNewButton.Enabled == true)
            {
               invoiceMainNew_Click(sender, e);
            }
         }
         else if (e.KeyCode == Keys.F7)
         {
            if (invoiceMainCancelButton.Enabled == true)
            {
               invoiceMainCancelButton_Click(sender, e);
            }
         }
         else if (e.KeyCode == Keys.F12)
         {
            speedAddButton_Click(sender, e);
         }
      }

      // start : invoiceCellDetail ---------------------

      // double click
      private void invoiceCellDetail_DoubleClick(object sender, DataGridViewCellEventArgs e)
      {
         // The index is stored before the new-row swap below; the swap adds a real row at this
         // same index, so the stored index then points to that real row and the picker's result
         // lands there.
         doubleClickSelectedRowIndex = e.RowIndex;

         // Double-clicking the new row first turns it into a committed row: switching adding off
         // drops the new row, a real row is added in its place at the end, and switching adding
         // back on puts a fresh new row after it.
         if (invoiceSellDetail.NewRowIndex == e.RowIndex)
         {
            // Mono keeps a current new row as the new row through the toggle below.
            invoiceSellDetail.CurrentCell = null;
            invoiceSellDetail.AllowUserToAddRows = false;
            invoiceSellDetail.Rows.Add();
            invoiceSellDetail.Rows[e.RowIndex].Cells["productCode"].Selected = true;
            invoiceSellDetail.AllowUserToAddRows = true;
         }

         // Only the code column opens the picker; a double-click on any other column of the new
         // row just commits it as above.
         if (e.ColumnIndex == 3) // productCode
         {
            // Header fields and the grid are disabled while the modal picker is open; the close
            // handler turns them back on.
            accountCode.Enabled = false;
            invoiceSellDetail.Enabled = false;
            paymentType.Enabled = false;
            documentNumber.Enabled = false;
            documentDate.Enabled = false;

            invoiceBuyAction.Enabled = false;

            // ShowDialog blocks until the picker closes; the FormClosed handler, which fills the
            // row, runs as the picker closes, before ShowDialog returns.
            invoiceSellSelectProduct frm = new invoiceSellSelectProduct();
            frm.FormClosed += new FormClosedEventHandler(invoiceCellDetail_DoubleClick_FormClose);
              frm.ShowDialog();
            frm.DialogResult = DialogResult.Yes;
         }
      }
      /// <summary>
      /// Re-enables what the double-click handler disabled, then writes the picked code from
      /// globalVars.invoiceSellSelectProduct_productCode into the stored row. That write raises
      /// CellValueChanged on the code column, so findProduct fills, prices and perhaps merges the
      /// line; an empty pick reaches findProduct as an empty code, which clears the row. The global
      /// is emptied afterwards so a later pick cannot reuse it.
      /// </summary>
      private void invoiceCellDetail_DoubleClick_FormClose(object sender, FormClosedEventArgs e)
      {
         accountCode.Enabled = true;
         invoiceSellDetail.Enabled = true;
         paymentType.Enabled = true;
         documentNumber.Enabled = true;
         documentDate.Enabled = true;
         // invoiceBuyAction is enabled again here in sales mode as well, where it stays hidden.
         invoiceBuyAction.Enabled = true;

         invoiceSellDetail.Rows[doubleClickSelectedRowIndex].Cells["productCode"].Value = globalVars.invoiceSellSelectProduct_productCode;
         invoiceSellDetail.Rows[doubleClickSelectedRowIndex].Cells["productCode"].Selected = true;

         globalVars.invoiceSellSelectProduct_productCode = "";
      }

      // cellwhone after change
      private void invoiceCellDetail_CellChange(object sender, DataGridViewCellEventArgs e)
      {
         // Runs on every committed cell value change, including those other methods write: the
         // code column triggers a stock lookup, and quantity, the two tax choices and the rate
         // reprice the line; every change then refreshes the footer. Price columns are repriced at
         // CellEditEnd instead, so calculateRow writing formatted prices back does not loop here.
         // Any exception, such as a quantity that is not a whole number, is swallowed, leaving the
         // line and footer as they stood before the failing step.
         try
         {
            if (e.ColumnIndex == 3) // productCode
            {
               findProduct(e.RowIndex);
            }
            else if (e.ColumnIndex == 5 || // productQuantity
                     e.ColumnIndex == 7 || // productPriceBuyTax
                     e.ColumnIndex == 9 || // productPriceSellTax
                     e.ColumnIndex == 10) // productTaxRate
            {
               calculateRow(e.RowIndex);

               // In edit mode the row is marked for the save: a line loaded from invoiceDetail (it
               // has productIdDatabase) becomes "update", a line added during this edit (only
               // productId) becomes "insert". Rows with neither, like an empty row, get no mark
               // and the save skips them.
               if (globalVars.invoiceEditMode == true)
               {
                  if (invoiceSellDetail.Rows[e.RowIndex].Cells["productIdDatabase"].Value != null)
                  {
                     invoiceSellDetail.Rows[e.RowIndex].Cells["productUpdateStatus"].Value = "update";
                  }
                  else if (invoiceSellDetail.Rows[e.RowIndex].Cells["productId"].Value != null)
                  {
                     invoiceSellDetail.Rows[e.RowIndex].Cells["productUpdateStatus"].Value = "insert";
                  }
               }
            }
            // Runs for every column, total columns included, so each intermediate write during a
            // lookup also refreshes the footer.
            updatePriceTotal();
         }
         catch (Exception)
         {

         }
      }
      private void invoiceCellDetail_CellEditEnd(object sender, DataGridViewCellEventArgs e)
      {
         // Fires when the user leaves a cell after editing, not on programmatic writes. For a row
         // that holds a product, an edited buy or sell price or tax choice reprices the line and
         // is then compared with the product's stock card, and the user is offered to update the
         // card when they differ.
         if (e.ColumnIndex == 6) // productPriceBuy
         {
            // productId marks a row that holds a found product, so a price typed on an empty row
            // is neither repriced nor compared.
            if (invoiceSellDetail.Rows[e.RowIndex].Cells["productId"].Value != null &&
                 invoiceSellDetail.Rows[e.RowIndex].Cells["productPriceBuy"].Value != null)
            {
               calculateRow(e.RowIndex);
               string productCode = invoiceSellDetail.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
               Double productRowPrice = Convert.ToDouble(invoiceSellDetail.Rows[e.RowIndex].Cells["productPriceBuy"].Value);
               checkProductPriceBuy(productCode, productRowPrice);
            }
         }
         if (e.ColumnIndex == 7) // productPriceBuyTax
         {
            if (invoiceSellDetail.Rows[e.RowIndex].Cells["productId"].Value != null &&
                 invoiceSellDetail.Rows[e.RowIndex].Cells["productPriceBuyTax"].Value != null)
            {
               calculateRow(e.RowIndex);
               string productCode = invoiceSellDetail.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
               bool productRowPriceTax = false;
               // Only the exact text "KDV Dahil", the second combo item, counts as tax included;
               // "KDV Hariç" or any other text is false.
               if (invoiceSellDetail.Rows[e.RowIndex].Cells["productPriceBuyTax"].Value.ToString() == "KDV Dahil")
               {
                  productRowPriceTax = true;
               }
               checkProductPriceBuyTax(productCode, productRowPriceTax);
            }
         }

         // The sell price and sell tax branches mirror the buy ones but compare with priceSell and
         // priceSellTaxInc on the card.
         if (e.ColumnIndex == 8) // productPriceSell
         {
            if (invoiceSellDetail.Rows[e.RowIndex].Cells["productId"].Value != null &&
                 invoiceSellDetail.Rows[e.RowIndex].Cells["productPriceSell"].Value != null)
            {
               calculateRow(e.RowIndex);
               string productCode = invoiceSellDetail.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
               Double productRowPrice = Convert.ToDouble(invoiceSellDetail.Rows[e.RowIndex].Cells["productPriceSell"].Value);
               checkProductPrice(productCode, productRowPrice);
            }
         }
         if (e.ColumnIndex == 9) // productPriceSellTax
         {
            if (invoiceSellDetail.Rows[e.RowIndex].Cells["productId"].Value != null &&
                 invoiceSellDetail.Rows[e.RowIndex].Cells["productPriceSellTax"].Value != null)
            {
               calculateRow(e.RowIndex);
               string productCode = invoiceSellDetail.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
               bool productRowPriceTax = false;
               if (invoiceSellDetail.Rows[e.RowIndex].Cells["productPriceSellTax"].Value.ToString() == "KDV Dahil")
               {
                  productRowPriceTax = true;
               }
               checkProductPriceTax(productCode, productRowPriceTax);
            }
         }
      }
      /// <summary>
      /// Compares an edited sell price with the stock card whose code matches exactly, and asks
      /// before writing the line's price to the card. The connection is opened here and kept open
      /// across the question, so updateProductPrice, which does not open it, can run. The
      /// comparison is exact: 12.50 on the line against 12.5 on the card is equal, while 12.49
      /// asks. A code with no card row asks nothing.
      /// </summary>
      private void checkProductPrice(string productCode, Double productRowPrice)
      {
         connection.Open();
         SQLiteCommand checkProductCommand = new SQLiteCommand( "SELECT priceSell FROM stock WHERE code = @WH_code " , connection);
         checkProductCommand.Parameters.AddWithValue("@WH_code", productCode);
         SQLiteDataReader checkProductCommandData = checkProductCommand.ExecuteReader();
         checkProductCommandData.Read();

         if (checkProductCommandData.HasRows)
         {
            Double productPriceBD = Convert.ToDouble(checkProductCommandData["priceSell"]);
            if (productRowPrice != productPriceBD)
            {
               DialogResult userAction;
               userAction = MessageBox.Show("Üründe fiyat değişikliği var stok kartı güncellensinmi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
               if (userAction == DialogResult.Yes)
               {
                  updateProductPrice(productCode, productRowPrice);
               }
            }
         }

         checkProductCommandData.Close();
         connection.Close();
      }
      /// <summary>
      /// Same check for the purchase price against priceBuy, ending in updateProductPriceBuy when
      /// the user answers Yes.
      /// </summary>
      private void checkProductPriceBuy(string productCode, Double productRowPrice)
      {
         connection.Open();
         SQLiteCommand checkProductCommand = new SQLiteCommand("SELECT priceBuy FROM stock WHERE code = @WH_code ", connection);
         checkProductCommand.Parameters.AddWithValue("@WH_code", productCode);
         SQLiteDataReader checkProductCommandData = checkProductCommand.ExecuteReader();
         checkProductCommandData.Read();

         if (checkProductCommandData.HasRows)
         {
            Double productPriceBD = Convert.ToDouble(checkProductCommandData["priceBuy"]);
            if (productRowPrice != productPriceBD)
            {
               DialogResult userAction;
               userAction = MessageBox.Show("Üründe fiyat değişikliği var stok kartı güncellensinmi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
               if (userAction == DialogResult.Yes)
               {
                  updateProductPriceBuy(productCode, productRowPrice);
               }
            }
         }

         checkProductCommandData.Close();
         connection.Close();
      }
      /// <summary>
      /// Compares the line's tax-included choice with the card's priceSellTaxInc, read through
      /// Convert.ToBoolean so a stored 0 is false and any other number true, and offers to store
      /// the line's choice on the card.
      /// </summary>
      private void checkProductPriceTax(string productCode, bool productPriceTaxStatus)
      {
         connection.Open();
         SQLiteCommand checkProductCommand = new SQLiteCommand( "SELECT priceSellTaxInc FROM stock WHERE code = @WH_code " , connection);
         checkProductCommand.Parameters.AddWithValue("@WH_code", productCode);
         SQLiteDataReader checkProductCommandData = checkProductCommand.ExecuteReader();
         checkProductCommandData.Read();

         if (checkProductCommandData.HasRows)
         {
            bool productPriceTaxStatusBD = Convert.ToBoolean(checkProductCommandData["priceSellTaxInc"]);
            if (productPriceTaxStatusBD != productPriceTaxStatus)
            {
               DialogResult userAction;
               userAction = MessageBox.Show("Üründe kdv durumu değişikliği var stok kartı güncellensinmi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
               if (userAction == DialogResult.Yes)
               {
                  updateProductPriceTax(productCode, productPriceTaxStatus);
               }
            }
         }

         checkProductCommandData.Close();
         connection.Close();
      }
      /// <summary>
      /// The same comparison against priceBuyTaxInc for the purchase tax choice, ending in
      /// updateProductPriceBuyTax on Yes.
      /// </summary>
      private void checkProductPriceBuyTax(string productCode, bool productPriceBuyTaxStatus)
      {
         connection.Open();
         SQLiteCommand checkProductCommand = new SQLiteCommand("SELECT priceBuyTaxInc FROM stock WHERE code = @WH_code ", connection);
         checkProductCommand.Parameters.AddWithValue("@WH_code", productCode);
         SQLiteDataReader checkProductCommandData = checkProductCommand.ExecuteReader();
         checkProductCommandData.Read();

         if (checkProductCommandData.HasRows)
         {
            bool productPriceBuyTaxStatusBD = Convert.ToBoolean(checkProductCommandData["priceBuyTaxInc"]);
            if (productPriceBuyTaxStatusBD != productPriceBuyTaxStatus)
            {
               DialogResult userAction;
               userAction = MessageBox.Show("Üründe kdv durumu değişikliği var stok kartı güncellensinmi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
               if (userAction == DialogResult.Yes)
               {
                  updateProductPriceBuyTax(productCode, productPriceBuyTaxStatus);
               }
            }
         }

         checkProductCommandData.Close();
         connection.Close();
      }

      /// <summary>
      /// Writes a new purchase price to the card with the given code. It relies on the caller
      /// having opened the connection, as checkProductPriceBuy does; a failure is shown to the
      /// user, and the line keeps its price either way.
      /// </summary>
      private void updateProductPriceBuy(string productCode, Double productPriceBuyNew)
      {
         SQLiteCommand updateProductCommand = new SQLiteCommand("UPDATE stock SET priceBuy = @priceBuy WHERE code = @WH_code " , connection);
         // The double goes through its current-culture text into nf.doubleDB, the same conversion
         // the save uses for every price and total.
         updateProductCommand.Parameters.AddWithValue("@priceBuy", nf.doubleDB(productPriceBuyNew.ToString()));
         updateProductCommand.Parameters.AddWithValue("@WH_code", productCode);
         try
         {
            updateProductCommand.ExecuteNonQuery();
         }
         catch (SQLiteException ex)
         {
            MessageBox.Show("Fiyat güncellenemedi, Hata : " + ex.Message);
         }
      }
      /// <summary>
      /// Stores the line's tax-included choice on the card as an integer, true as 1 and false as 0,
      /// the values findProduct later uses as combo item indexes.
      /// </summary>
      private void updateProductPriceTax(string productCode, bool productPriceTaxStatus)
      {
         SQLiteCommand updateProductCommand = new SQLiteCommand( "UPDATE stock SET priceSellTaxInc = @priceSellTaxInc WHERE code = @WH_code " , connection);
         updateProductCommand.Parameters.AddWithValue("@priceSellTaxInc", Convert.ToInt32(productPriceTaxStatus));
         updateProductCommand.Parameters.AddWithValue("@WH_code", productCode);
         try
         {
            updateProductCommand.ExecuteNonQuery();
         }
         catch (SQLiteException ex)
         {
            MessageBox.Show("Kdv durumu güncellenemedi, Hata : " + ex.Message);
         }
      }
      /// <summary>
      /// The purchase counterpart, writing priceBuyTaxInc as 1 or 0; like the other updates it
      /// expects the connection to be open already.
      /// </summary>
      private void updateProductPriceBuyTax(string productCode, bool productPriceBuyTaxStatus)
      {
         SQLiteCommand updateProductCommand = new SQLiteCommand("UPDATE stock SET priceBuyTaxInc = @priceBuyTaxInc WHERE code = @WH_code ", connection);
         updateProductCommand.Parameters.AddWithValue("@priceBuyTaxInc", Convert.ToInt32(productPriceBuyTaxStatus));
         updateProductCommand.Parameters.AddWithValue("@WH_code", productCode);
         try
         {
            updateProductCommand.ExecuteNonQuery();
         }
         catch (SQLiteException ex)
         {
            MessageBox.Show("Kdv durumu güncellenemedi, Hata : " + ex.Message);
         }
      }

      /// <summary>
      /// Writes the new sell price to the card; it is called only from checkProductPrice, while
      /// that method holds the connection open.
      /// </summary>
      private void updateProductPrice(string productCode, Double productPriceSellNew)
      {
         SQLiteCommand updateProductCommand = new SQLiteCommand( "UPDATE stock SET priceSell = @priceSell WHERE code = @WH_code " , connection);
         updateProductCommand.Parameters.AddWithValue("@priceSell", nf.doubleDB(productPriceSellNew.ToString()));
         updateProductCommand.Parameters.AddWithValue("@WH_code", productCode);
         try
         {
            updateProductCommand.ExecuteNonQuery();
         }
         catch (SQLiteException ex)
         {
            MessageBox.Show("Fiyat güncellenemedi, Hata : " + ex.Message);
         }
      }

      // deleteAction
      private void invoiceSellDetail_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         // Column 15 is the red delete column, a read-only text column whose empty cells show its
         // NullValue text; a click there removes the line after confirmation.
         if (e.ColumnIndex == 15) // deleteRow
         {

            // Count includes the new row, so more than one row means at least one real line; the
            // new row itself is never offered for deletion.
            if (invoiceSellDetail.Rows.Count > 1)
            {
               if (invoiceSellDetail.NewRowIndex != e.RowIndex)
               {
                  DialogResult userAction;
                  String productDesc = "Bu satırı";
                  // The prompt names the product when the line has one, and otherwise uses a
                  // generic phrase.
                  if (invoiceSellDetail.Rows[e.RowIndex].Cells["productName"].Value != null)
                  {
                     productDesc = invoiceSellDetail.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                  }
                  userAction = MessageBox.Show(productDesc + " silmek istediğinize eminmisiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                  if (userAction == DialogResult.Yes)
                  {
                     // In edit mode the line is hidden and marked "delete" instead of removed, so
                     // the save can still find its stored invoiceDetail id and remove that row
                     // with its stock movement; updatePriceTotal leaves marked lines out of the
                     // totals.
                     if (globalVars.invoiceEditMode == true)
                     {
                        invoiceSellDetail.Rows[e.RowIndex].Cells["productUpdateStatus"].Value = "delete";
                        invoiceSellDetail.Rows[e.RowIndex].Visible = false;
                     }
                     else
                     {
                        // Outside edit mode nothing is stored yet, so the row is simply dropped.
                        // RemoveAt does not raise UserDeletedRow, which is why the footer is
                        // refreshed explicitly below.
                        invoiceSellDetail.Rows.RemoveAt(e.RowIndex);
                     }
                  }
               }
               // Runs after a No answer and after a click on the new row as well; it only
               // recomputes the footer.
               updatePriceTotal();
            }
         }
      }
      /// <summary>
      /// Handles rows the user deletes with the Delete key, which the grid removes by itself; only
      /// the footer needs refreshing here.
      /// </summary>
      private void rowRemoved_rowRemoved(object sender, DataGridViewRowEventArgs e)
      {
         updatePriceTotal();
      }


      // start : ürün sec ------------
      private void findProduct(int row)
      {
         // Fills a line from the stock card matched by the text in its code cell, or handles a
         // miss. Found: every product field is filled and the line priced. Not found: the user may
         // create the product through two dialogs, and any other outcome clears the line. Last, a
         // visible line holding the same code absorbs this one through mergeRows.
         String productCode = "";
         if (invoiceSellDetail.Rows[row].Cells["productCode"].Value != null)
         {
            productCode = invoiceSellDetail.Rows[row].Cells["productCode"].Value.ToString();
         }

         String productId = "";
         if (invoiceSellDetail.Rows[row].Cells["productId"].Value != null)
         {
            productId = invoiceSellDetail.Rows[row].Cells["productId"].Value.ToString();
         }

         if (productCode != "")
         {
            if (invoiceSellDetail.Rows[row].Cells["productCode"].Value.ToString() != "")
            {
               connection.Open();
               // The same text is tried three ways, so a lower-case entry of an upper-case code
               // and a scanned barcode both find the card. Example: typing abc12 matches a card
               // coded ABC12 through @WH_codeUpper. With several matches, the single Read takes
               // the first row returned.
               SQLiteCommand checkProductCommand = new SQLiteCommand("SELECT * FROM stock WHERE ( ( code = @WH_code OR code = @WH_codeUpper ) OR barcode = @WH_barcode )", connection);
               checkProductCommand.Parameters.AddWithValue("@WH_code", productCode);
               checkProductCommand.Parameters.AddWithValue("@WH_codeUpper", productCode.ToUpper());
               checkProductCommand.Parameters.AddWithValue("@WH_barcode", productCode);
               SQLiteDataReader checkProductCommandData = null;
               // A lookup that throws, such as on a tax flag other than 0 or 1, still releases the
               // reader and the connection, so later lookups can open it again.
               try
               {
                  checkProductCommandData = checkProductCommand.ExecuteReader();
                  checkProductCommandData.Read();

                  if (checkProductCommandData.HasRows == true)
                  {
                     // Prices and rate are parsed from text with the current culture; taxRate must
                     // be a whole number for Convert.ToInt32.
                     Double productPriceBuy = Convert.ToDouble(checkProductCommandData["priceBuy"].ToString());
                     Double productPriceSell = Convert.ToDouble(checkProductCommandData["priceSell"].ToString());
                     Int32 productTaxRate = Convert.ToInt32(checkProductCommandData["taxRate"].ToString());

                     // Each of these writes raises CellValueChanged, so CellChange runs
                     // calculateRow several times on a half-filled row, with missing prices
                     // counted as 0 and missing tax choices set to KDV Hariç. The explicit
                     // calculateRow at the end prices the line with every field in place.
                     invoiceSellDetail.Rows[row].Cells["productId"].Value = checkProductCommandData["id"].ToString();
                     invoiceSellDetail.Rows[row].Cells["productName"].Value = checkProductCommandData["productName"].ToString();
                     // Every found product starts at quantity 1; the quick-add path writes its own
                     // quantity over this after the lookup returns.
                     invoiceSellDetail.Rows[row].Cells["productQuantity"].Value = "1";
                     invoiceSellDetail.Rows[row].Cells["productPriceBuy"].Value = string.Format("{0:0.00}", productPriceBuy);
                     // The stored flag is used as an item index: 0 picks KDV Hariç and 1 picks KDV
                     // Dahil, following the designer's item order.
                     invoiceSellDetail.Rows[row].Cells["productPriceBuyTax"].Value = (invoiceSellDetail.Rows[row].Cells["productPriceBuyTax"] as DataGridViewComboBoxCell).Items[Convert.ToInt32(checkProductCommandData["priceBuyTaxInc"])];
                     invoiceSellDetail.Rows[row].Cells["productPriceSell"].Value = string.Format("{0:0.00}", productPriceSell);
                     invoiceSellDetail.Rows[row].Cells["productPriceSellTax"].Value = (invoiceSellDetail.Rows[row].Cells["productPriceSellTax"] as DataGridViewComboBoxCell).Items[Convert.ToInt32(checkProductCommandData["priceSellTaxInc"])];
                     invoiceSellDetail.Rows[row].Cells["productTaxRate"].Value = productTaxRate;

                     // When the text was a barcode or differed in case, the cell is rewritten with
                     // the card's stored code, so the merge check below compares stored codes.
                     if (productCode != checkProductCommandData["code"].ToString())
                     {
                        invoiceSellDetail.Rows[row].Cells["productCode"].Value = checkProductCommandData["code"].ToString();
                     }

                     // In edit mode the line is marked for the save: "update" for a stored line
                     // whose product was replaced, "insert" for a line added during the edit.
                     if (globalVars.invoiceEditMode == true)
                     {
                        if (invoiceSellDetail.Rows[row].Cells["productIdDatabase"].Value != null)
                        {
                           invoiceSellDetail.Rows[row].Cells["productUpdateStatus"].Value = "update";
                        }
                        else
                        {
                           invoiceSellDetail.Rows[row].Cells["productUpdateStatus"].Value = "insert";
                        }
                     }
                     calculateRow(row);
                  }
                  else
                  {
                      // A miss offers to create the product. invoiceStockAddSelection must answer
                      // Yes and then invoiceStockAddAdd must answer Yes for invoiceStockAdd_Yes to
                      // fill the line; every other answer, at any of the three questions, clears
                      // the line.
                      DialogResult userAction;
                      userAction = MessageBox.Show(invoiceSellDetail.Rows[row].Cells["productCode"].Value.ToString() + " kodlu veya barkodlu ürün yok eklemek istermisiniz?", "Bilgi", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                      if (userAction == System.Windows.Forms.DialogResult.Yes)
                      {
                          // The typed code and row index are handed to the dialogs through
                          // globalVars; invoiceStockAdd_Yes resets the row index and the detail
                          // string afterwards.
                          globalVars.invoiceStockAddSelectionCode = invoiceSellDetail.Rows[row].Cells["productCode"].Value.ToString();
                          globalVars.invoiceStockAddSelectionRow = row;
                          invoiceStockAddSelection stockAdd = new invoiceStockAddSelection();
                          DialogResult stockSelectionResult = stockAdd.ShowDialog();
                          if (stockSelectionResult == System.Windows.Forms.DialogResult.Yes)
                          {
                              invoiceStockAddAdd stockFormAdd = new invoiceStockAddAdd();
                              DialogResult resultAdd = stockFormAdd.ShowDialog();
                              if (resultAdd == System.Windows.Forms.DialogResult.Yes)
                              {
                                  invoiceStockAdd_Yes(row);
                              }
                              else
                              {
                                  clearSelectedRow(row);
                              }
                          }
                          else
                          {
                              clearSelectedRow(row);
                          }
                      }
                      else
                      {
                        clearSelectedRow(row);
                      }

                  }
               }
               finally
               {
                  if (checkProductCommandData != null)
                  {
                     checkProductCommandData.Close();
                  }
                  connection.Close();
               }
            }
         }
         else
         {
            // An empty code, as after the user erases the cell, empties the line's product fields.
            clearSelectedRow(row);
         }

         // merge row
         int rowCount = invoiceSellDetail.Rows.Count;
         // Another visible row with this row's code absorbs it, so a product appears on one line
         // only. Rows without a code, such as the empty new row, and lines hidden as deleted are
         // passed over; the merge takes this row away, so the loop ends there.
         if (rowCount > 0)
         {
            for (int i = 0; i < rowCount; i++)
            {
               if (Convert.ToString(invoiceSellDetail.Rows[i].Cells["productCode"].Value) == Convert.ToString(invoiceSellDetail.Rows[row].Cells["productCode"].Value) &&
                   invoiceSellDetail.Rows[row].Cells["productID"].Value != null &&
                   invoiceSellDetail.Rows[i].Visible &&
                   i != row)
               {
                  mergeRows(row, i);
                  break;
               }
            }
         }
      }
      /// <summary>
      /// Empties the product fields of a line and puts the selection back on its code cell. The tax
      /// rate and the four total columns keep their values, but updatePriceTotal skips the line
      /// because its code is now null. With productUpdateStatus cleared, an edit-mode save leaves
      /// the line alone.
      /// </summary>
      private void clearSelectedRow(int row)
      {
         invoiceSellDetail.Rows[row].Cells["productUpdateStatus"].Value = null;
         invoiceSellDetail.Rows[row].Cells["productId"].Value = null;
         invoiceSellDetail.Rows[row].Cells["productCode"].Value = null;
         invoiceSellDetail.Rows[row].Cells["productName"].Value = null;
         invoiceSellDetail.Rows[row].Cells["productQuantity"].Value = null;
         invoiceSellDetail.Rows[row].Cells["productPriceBuy"].Value = null;
         invoiceSellDetail.Rows[row].Cells["productPriceBuyTax"].Value = null;
         invoiceSellDetail.Rows[row].Cells["productPriceSell"].Value = null;
         invoiceSellDetail.Rows[row].Cells["productPriceSellTax"].Value = null;
         invoiceSellDetail.Rows[row].Cells["productCode"].Selected = true;
      }
      /// <summary>
      /// Folds line indexA into line indexB: their quantities are added into indexB and indexA
      /// leaves the grid. Example outside quick add: indexA holds 1 and indexB holds 4, so indexB
      /// becomes 5 and indexA is removed. During quick add the added quantity stands in for
      /// indexA's own, so adding 6 to 4 gives 10. The quantity write raises CellValueChanged, so
      /// CellChange reprices indexB.
      /// </summary>
      private void mergeRows(int indexA, int indexB)
      {
         // A stored line of an edited invoice that takes another line's product keeps its place
         // and absorbs that line instead, so the line being edited is never the one dropped.
         if (globalVars.invoiceEditMode == true && invoiceSellDetail.Rows[indexA].Cells["productIdDatabase"].Value != null)
         {
            int storedIndex = indexA;
            indexA = indexB;
            indexB = storedIndex;
         }
         int quantityA = 0;
         // Convert.ToInt32 of a null cell gives 0, so a line with no quantity adds nothing.
         int quantityB = Convert.ToInt32(invoiceSellDetail.Rows[indexB].Cells["productQuantity"].Value);
         if (!invoiceSpeedAddShow)
         {
            quantityA = Convert.ToInt32(invoiceSellDetail.Rows[indexA].Cells["productQuantity"].Value);
         }
         else
         {
            quantityA = globalVars.invoiceAddSpeedQuantity;
         }
         invoiceSellDetail.Rows[indexB].Cells["productQuantity"].Value = (quantityB + quantityA).ToString();
         // A stored line that is merged away is hidden and marked delete, as the row delete does,
         // so the save removes its invoiceDetail row and stock movement.
         if (globalVars.invoiceEditMode == true && invoiceSellDetail.Rows[indexA].Cells["productIdDatabase"].Value != null)
         {
            invoiceSellDetail.Rows[indexA].Cells["productUpdateStatus"].Value = "delete";
            invoiceSellDetail.Rows[indexA].Visible = false;
         }
         else
         {
            invoiceSellDetail.Rows.RemoveAt(indexA);
         }
         // Selection moves to the new row's code cell, ready for the next entry; the removal may
         // have shifted indexB, so only NewRowIndex is used from here on.
         invoiceSellDetail.Rows[invoiceSellDetail.NewRowIndex].Cells["productCode"].Selected = true;

         // Recomputes the footer now that one line has left it.
         updatePriceTotal();
      }
      /// <summary>
      /// Fills a line from the product the add dialog created, handed over in
      /// globalVars.invoiceStockAddSelectionDetail as pipe-separated fields. Field 0 is the id, 2
      /// goes into the code cell, 3 is the name, 4 the tax rate, 5 and 7 the buy and sell prices,
      /// and 6 and 8 their tax flags as combo item indexes; field 1 is not read. An empty string
      /// clears the line instead.
      /// </summary>
      private void invoiceStockAdd_Yes(int row)
      {
          String selectedRow = globalVars.invoiceStockAddSelectionDetail;
          if (selectedRow != "")
          {
              String[] productData = selectedRow.Split('|');

              String py_productId = productData[0];
              String py_barcode = productData[2];
              String py_productName = productData[3];
              String py_taxRate = productData[4];
              // Prices parse with the current culture, and the two tax flags must be integers
              // usable as item indexes, 0 or 1.
              Double py_priceBuy = Convert.ToDouble(productData[5]);
              Int32 py_unitBuyPriceTaxStatus = Convert.ToInt32(productData[6]);
              Double py_unitSellPrice = Convert.ToDouble(productData[7]);
              Int32 py_unitSellPriceTaxStatus = Convert.ToInt32(productData[8]);

              // row'daki datalar
              invoiceSellDetail.Rows[row].Cells["productId"].Value = py_productId;
              invoiceSellDetail.Rows[row].Cells["productCode"].Value = py_barcode;
              invoiceSellDetail.Rows[row].Cells["productName"].Value = py_productName;
              invoiceSellDetail.Rows[row].Cells["productQuantity"].Value = "1";
              invoiceSellDetail.Rows[row].Cells["productTaxRate"].Value = py_taxRate;

              invoiceSellDetail.Rows[row].Cells["productPriceBuy"].Value = string.Format("{0:0.00}", py_priceBuy);
              invoiceSellDetail.Rows[row].Cells["productPriceBuyTax"].Value = (invoiceSellDetail.Rows[row].Cells["productPriceBuyTax"] as DataGridViewComboBoxCell).Items[py_unitBuyPriceTaxStatus];

              invoiceSellDetail.Rows[row].Cells["productPriceSell"].Value = string.Format("{0:0.00}", py_unitSellPrice);
              invoiceSellDetail.Rows[row].Cells["productPriceSellTax"].Value = (invoiceSellDetail.Rows[row].Cells["productPriceSellTax"] as DataGridViewComboBoxCell).Items[py_unitSellPriceTaxStatus];
              calculateRow(row);
          }
          else
          {
            clearSelectedRow(row);
          }
          // Both hand-over globals are reset whatever the outcome, so a later miss starts from a
          // clean state.
          globalVars.invoiceStockAddSelectionRow = 0;
          globalVars.invoiceStockAddSelectionDetail = "";
       }
      // ürün sec end :::::::::

      private void calculateRow(int rowId)
      {
         // Prices one line from its quantity, unit price, tax rate and tax choices, writing the
         // three total columns and the purchase total. A tax choice that is still empty is set to
         // KDV Hariç first, because both choices are read with ToString below.
         if (invoiceSellDetail.Rows[rowId].Cells["productPriceBuyTax"].Value == null)
         {
            invoiceSellDetail.Rows[rowId].Cells["productPriceBuyTax"].Value = "KDV Hariç";
         }
         if (invoiceSellDetail.Rows[rowId].Cells["productPriceSellTax"].Value == null)
         {
            invoiceSellDetail.Rows[rowId].Cells["productPriceSellTax"].Value = "KDV Hariç";
         }

         int productQuantity = 0;
         if (invoiceSellDetail.Rows[rowId].Cells["productQuantity"].Value != null)
         {
            // Quantity, prices and rate are parsed from their cell text with the current culture;
            // quantity and rate must be whole numbers, and a null cell counts as 0.
            productQuantity = Convert.ToInt32(invoiceSellDetail.Rows[rowId].Cells["productQuantity"].Value.ToString());
         }

         Double productPrice = 0;
         Double productPriceBuy = 0;
         Double productPriceSell = 0;
         if (invoiceSellDetail.Rows[rowId].Cells["productPriceBuy"].Value != null)
         {
            productPriceBuy = Convert.ToDouble(invoiceSellDetail.Rows[rowId].Cells["productPriceBuy"].Value.ToString());
         }
         if (invoiceSellDetail.Rows[rowId].Cells["productPriceSell"].Value != null)
         {
            productPriceSell = Convert.ToDouble(invoiceSellDetail.Rows[rowId].Cells["productPriceSell"].Value.ToString());
         }
         // The line total is based on the sell price, or on the buy price in buy mode; both prices
         // are still kept on the line.
         productPrice = productPriceSell;
         if (globalVars.invoiceMainAction == "buy")
         {
            productPrice = productPriceBuy;
         }

         Double productPriceTaxRate = 0;
         if (invoiceSellDetail.Rows[rowId].Cells["productTaxRate"].Value != null)
         {
            int productPriceTaxRateInt = Convert.ToInt32(invoiceSellDetail.Rows[rowId].Cells["productTaxRate"].Value.ToString());
            // Example: a rate of 18 becomes 0.18.
            productPriceTaxRate = Convert.ToDouble(invoiceSellDetail.Rows[rowId].Cells["productTaxRate"].Value.ToString()) / 100;
         }

         // invoiceDetailPriceBuyTax decides how the line total is split: it follows the buy tax
         // choice in buy mode and the sell tax choice otherwise, and is true unless that choice is
         // KDV Hariç. invoiceDetailPriceTax follows the buy tax choice in both modes and only
         // shapes the purchase total at the end.
         bool invoiceDetailPriceBuyTax = true;
         bool invoiceDetailPriceTax = true;
         
         if (invoiceSellDetail.Rows[rowId].Cells["productPriceBuyTax"].Value.ToString() == "KDV Hariç")
         {
            invoiceDetailPriceTax = false;
         }
         
         if (globalVars.invoiceMainAction == "buy")
         {
            if (invoiceSellDetail.Rows[rowId].Cells["productPriceBuyTax"].Value.ToString() == "KDV Hariç")
            {
               invoiceDetailPriceBuyTax = false;
            }
         }
         else
         {
            if (invoiceSellDetail.Rows[rowId].Cells["productPriceSellTax"].Value.ToString() == "KDV Hariç")
            {
               invoiceDetailPriceBuyTax = false;
            }
         }


         // Both prices are written back with group separators; these writes raise CellValueChanged
         // on the price columns, which CellChange ignores apart from refreshing the footer.
         invoiceSellDetail.Rows[rowId].Cells["productPriceBuy"].Value = string.Format("{0:###,###,##0.00}", productPriceBuy);
         invoiceSellDetail.Rows[rowId].Cells["productPriceSell"].Value = string.Format("{0:###,###,##0.00}", productPriceSell);

         // total hesaplanıyor
         if (invoiceDetailPriceBuyTax == false) // alış kdv hariç
         {
            // Price without tax: the total is price times quantity, the tax is that times the
            // rate, and the tax-inclusive total adds both. Example: price 100, rate 18, quantity 2
            // gives 200.00, 36.00 and 236.00.
            invoiceSellDetail.Rows[rowId].Cells["productPriceTotal"].Value = string.Format("{0:###,###,##0.00}", productPrice * productQuantity);
            invoiceSellDetail.Rows[rowId].Cells["productPriceTotalTax"].Value = string.Format("{0:###,###,##0.00}", productPrice * productPriceTaxRate * productQuantity);
            invoiceSellDetail.Rows[rowId].Cells["productPriceTotalInTax"].Value = string.Format("{0:###,###,##0.00}", productPrice * (1 + productPriceTaxRate) * productQuantity);
         }
         else
         {
            // Price with tax: the tax is taken out of the price. Example: price 118, rate 18,
            // quantity 2 gives 118 / 1.18 × 2 = 200.00, (118 − 100) × 2 = 36.00 and 118 × 2 =
            // 236.00.
            invoiceSellDetail.Rows[rowId].Cells["productPriceTotal"].Value = string.Format("{0:###,###,##0.00}", (productPrice / (1 + productPriceTaxRate)) * productQuantity);
            invoiceSellDetail.Rows[rowId].Cells["productPriceTotalTax"].Value = string.Format("{0:###,###,##0.00}", (productPrice - (productPrice / (1 + productPriceTaxRate))) * productQuantity);
            invoiceSellDetail.Rows[rowId].Cells["productPriceTotalInTax"].Value = string.Format("{0:###,###,##0.00}", productPrice * productQuantity);
         }

         // eğer ana hesap buysa alış toplam fiyatı hesaplanıyor
         if (invoiceDetailPriceTax == false) // ALIŞ kdv hariç
         {
            // The purchase total, summed into the hidden priceTotalBuyInTax box, includes tax in
            // both branches: a buy price without tax is grossed up, so buy price 50 at rate 18 and
            // quantity 2 gives 118.00, while a tax-inclusive buy price is only multiplied by the
            // quantity.
            invoiceSellDetail.Rows[rowId].Cells["productPriceBuyTotalInTax"].Value = string.Format("{0:###,###,##0.00}", (productPriceBuy * (1 + productPriceTaxRate) * productQuantity));
         }
         else
         {
            invoiceSellDetail.Rows[rowId].Cells["productPriceBuyTotalInTax"].Value = string.Format("{0:###,###,##0.00}", (productPriceBuy * productQuantity));
         }
      }

      /// <summary>
      /// Sums the four total columns of every counted line into the footer boxes and writes the
      /// count of those lines to addedRowSize, which the save checks to refuse an invoice without
      /// lines. A line counts when it has a code, a total, a product id and no "delete" mark, so
      /// hidden deleted or merged-away lines stay out. With only the new row in the grid the footer
      /// shows zeros.
      /// </summary>
      private void updatePriceTotal()
      {
         Double priceTotalV = 0;
         Double priceTotalTaxV = 0;
         Double priceTotalInTaxV = 0;
         Double priceBuyTotalInTaxV = 0;

         int priceRowIndex = invoiceSellDetail.Rows.Count;
         int priceRowSize = 0;
         if (priceRowIndex > 1)
         {
            for (int i = 0; i < priceRowIndex; i++)
            {
               if (invoiceSellDetail.Rows[i].Cells["productCode"].Value != null &&
                   invoiceSellDetail.Rows[i].Cells["productPriceTotal"].Value != null &&
                   invoiceSellDetail.Rows[i].Cells["productUpdateStatus"].Value != (object)"delete" &&
                   invoiceSellDetail.Rows[i].Cells["productId"].Value.ToString() != "")
               {
                  priceRowSize++;
                  // Totals are parsed back from the formatted text calculateRow wrote, with the
                  // same current culture that produced their group separators.
                  priceTotalV += Convert.ToDouble(invoiceSellDetail.Rows[i].Cells["productPriceTotal"].Value.ToString());
                  priceTotalTaxV += Convert.ToDouble(invoiceSellDetail.Rows[i].Cells["productPriceTotalTax"].Value.ToString());
                  priceTotalInTaxV += Convert.ToDouble(invoiceSellDetail.Rows[i].Cells["productPriceTotalInTax"].Value.ToString());
                  priceBuyTotalInTaxV += Convert.ToDouble(invoiceSellDetail.Rows[i].Cells["productPriceBuyTotalInTax"].Value.ToString());
               }
            }
         }

         // The footer uses the same format as the line totals.
         priceTotal.Text = string.Format("{0:###,###,##0.00}", priceTotalV);
         priceTotalTax.Text = string.Format("{0:###,###,##0.00}", priceTotalTaxV);
         priceTotalInTax.Text = string.Format("{0:###,###,##0.00}", priceTotalInTaxV);
         priceTotalBuyInTax.Text = string.Format("{0:###,###,##0.00}", priceBuyTotalInTaxV);
         addedRowSize.Text = priceRowSize.ToString();
      }
      // cellwhone after change :::::::::
      // end :::::::::::::::::::::

      // start : Cari işlemleri ------------------------------

      // case look after
      private void accountCode_Change(object sender, System.EventArgs e)
      {
         bool databaseStatus = false;
         // The lookup may run while the connection is already open: rewriting the code with a
         // different text below raises TextChanged again inside this call, and createCleanForm
         // sets the code inside the save's open transaction. So it opens and closes the connection
         // only when it found it closed.
         if (connection.State == System.Data.ConnectionState.Open)
         {
            databaseStatus = true;
         }

         if (databaseStatus == false)
         {
            connection.Open();
         }
         SQLiteCommand checkAccountCommand = new SQLiteCommand( "SELECT id, code, companyName FROM account WHERE code = @WH_code OR code = @WH_codeUpper " , connection);
         checkAccountCommand.Parameters.AddWithValue("@WH_code", accountCode.Text);
         checkAccountCommand.Parameters.AddWithValue("@WH_codeUpper", accountCode.Text.ToUpper());
         SQLiteDataReader checkAccountCommandData = null;
         try
         {
            checkAccountCommandData = checkAccountCommand.ExecuteReader();
            checkAccountCommandData.Read();

            if (checkAccountCommandData.HasRows)
            {
               // Example: typing abc finds the account coded ABC, so the box is rewritten to ABC;
               // the lookup raised by that rewrite finds ABC as typed. A code with no match
               // empties the name, which the save then refuses as an undefined code.
               accountCode.Text = checkAccountCommandData["code"].ToString();
               accountName.Text = checkAccountCommandData["companyName"].ToString();
            }
            else
            {
               accountName.Text = "";
            }
            checkAccountCommandData.Close();
         }
         catch (SQLiteException exCheckAccountCommand)
         {
            // A failed lookup is only logged, and the name keeps its previous value.
            LogAction.LogWrite(exCheckAccountCommand.Message + "\r\n" + exCheckAccountCommand.StackTrace, "SQLite [account, Select]");
         }
         if (databaseStatus == false)
         {
            connection.Close();
         }
      }

      // case look after click
      private void accountCode_Clicked(object sender, System.EventArgs e)
      {
         // A double-click on the code box opens the account picker modally, with the header and
         // grid disabled until accountCode_FormClose runs.
         invoiceSellSelectAccount frm = new invoiceSellSelectAccount();

         accountCode.Enabled = false;
         invoiceSellDetail.Enabled = false;
         paymentType.Enabled = false;
         documentNumber.Enabled = false;
         documentDate.Enabled = false;

         frm.FormClosed += new FormClosedEventHandler(accountCode_FormClose);
         frm.ShowDialog();
         frm.DialogResult = DialogResult.Yes;
      }
      // form kapanırken cari kodunu alan component
      private void accountCode_FormClose(object sender, FormClosedEventArgs e)
      {
         // The picked code arrives through globalVars.invoiceSellSelectAccount_accountCode;
         // setting it raises TextChanged, so accountCode_Change fills the name. Whatever the
         // global holds replaces the box, empty included, and the global is then emptied for the
         // next pick.
         accountCode.Text = globalVars.invoiceSellSelectAccount_accountCode;
         accountCode.Enabled = true;
         invoiceSellDetail.Enabled = true;
         paymentType.Enabled = true;
         documentNumber.Enabled = true;
         documentDate.Enabled = true;
         globalVars.invoiceSellSelectAccount_accountCode = "";
      }
      // :::::::::::::::::::::::: end

      // start : fatura kaydetme -------------------------
      // Satır güncellenmiş ise kaydedilen ideleri güncelliyor
      private void invoiceSellMainSave_Click(object sender, EventArgs e)
      {
         // Validates the form, then writes the invoice in one transaction: a new invoice inserts
         // header, lines and stock movements; an edited one updates the header and applies each
         // line's update, insert or delete mark. A caught SQL failure clears okSql, and the whole
         // transaction is then rolled back. On success the form either clears for the next invoice
         // or shows the saved one, as the invoiceSaveAfterClear setting says.
         String formValidateCheckMessage = "Formda eksik, geçersiz alanlar veya hata var\n";
         bool okData = true;
         bool okSql = true;
         bool loadSavedInvoice = false;

         // invoiceAction is stored on the header and on each line, and tells updateStockStatus
         // whether stock goes out (sell) or in (buy).
         String invoiceAction = "sell";
         if (globalVars.invoiceMainAction == "buy")
         {
            invoiceAction = "buy";
         }
         // The movement kind is "invoice" except for a purchase with the second choice,
         // "transfer", which updateStockStatus stores as the source of each stock movement.
         String invoiceBuyActionValue = "invoice";
         if (globalVars.invoiceMainAction == "buy")
         {
            if (invoiceBuyAction.SelectedIndex == 1)
            {
               invoiceBuyActionValue = "transfer";
            }
         }

         // Index 0 is stored as "cash" and index 1 as "credit"; loadInvoiceData maps these texts
         // back to the same indexes.
         String paymentTypeValue = "cash";
         if (paymentType.SelectedIndex == 1)
         {
            paymentTypeValue = "credit";
         }

         // Every check runs and adds its own line to the message, so the user sees all problems at
         // once.
         if (accountCode.Text == "")
         {
            formValidateCheckMessage += "\n* Cari hesap seçilmemiş";
            okData = false;
         }
         // accountName is filled only by a successful lookup, so a code that matched no account is
         // refused here.
         if ((accountCode.Text != "") && (accountName.Text == ""))
         {
            formValidateCheckMessage += "\n* Cari kod tanımsız";
            okData = false;
         }
         if (documentNumber.Text == "")
         {
            formValidateCheckMessage += "\n* Evrak Numarası boş bırakılamaz";
            okData = false;
         }
         else
         {
            // checkDocumentNumber returns true when another invoice already uses the number, and
            // in edit mode the invoice itself is excluded. It opens and closes the connection
            // itself, so it must run before the connection is opened below.
            if (checkDocumentNumber(documentNumber.Text))
            {
               formValidateCheckMessage += "\n* Evrak Numarası başka bir faturada kayıtlı";
               okData = false;
            }
         }
         // addedRowSize holds the line count updatePriceTotal last wrote.
         if (Convert.ToInt32(addedRowSize.Text) <= 0)
         {
            formValidateCheckMessage += "\n* Fatura detay alanında hiçbir ürün seçilmemiş";
            okData = false;
         }
         // Only sales check stock; checkNegativeStockList returns true only when some line exceeds
         // its stock and the user chose not to continue.
         if (invoiceAction == "sell" &&
             checkNegativeStockList() == true)
         {
            formValidateCheckMessage += "\n* Eksi stoğa geçen ürünler var kayıt yapılmadı!";
            okData = false;
         }

         if (okData)
         {
            // The connection stays open from here to the commit or rollback, and the helpers
            // called inside find it open and leave it so.
            connection.Open();
            SQLiteTransaction myTransaction = connection.BeginTransaction();
            if (globalVars.invoiceEditMode)
            {

               // düzenleme modu
               // invoiceDetail

               SQLiteCommand checkInvoiceMasterCommand = new SQLiteCommand("SELECT * FROM invoiceMaster WHERE id = @WH_id ", connection);
               checkInvoiceMasterCommand.Parameters.AddWithValue("@WH_id", globalVars.invoiceSelectedId);
               SQLiteDataReader checkInvoiceMasterCommandData = checkInvoiceMasterCommand.ExecuteReader();
               checkInvoiceMasterCommandData.Read();

               // The stored header is compared field by field with the form, and each change adds
               // a SET clause to up to three statements: one for the header, one for its lines and
               // one for its stock movements, all matched by the old document number.
               if (checkInvoiceMasterCommandData.HasRows)
               {
                  bool detailChange = false;
                  String detailUpdateMaster = "";
                  String detailUpdateDetail = "";
                  String detailUpdateAction = "";

                  // A new document number goes to all three tables.
                  if (checkInvoiceMasterCommandData["documentNumber"].ToString() != documentNumber.Text)
                  {
                     detailChange = true;
                     detailUpdateMaster += "documentNumber = @documentNumber, ";
                     detailUpdateDetail += "masterDocumentNumber = @documentNumber, ";
                     detailUpdateAction += "invoiceDocumentNumber = @documentNumber, ";
                  }

                  // Dates are compared as dd.MM.yyyy text, so only a change of day counts.
                  DateTime checkInvoiceMasterCommandDocumentDate = Convert.ToDateTime(checkInvoiceMasterCommandData["documentDate"]);
                  String checkInvoiceMasterCommandDocumentDateFormat = checkInvoiceMasterCommandDocumentDate.ToString("dd.MM.yyyy");
                  String documentDateTime = documentDate.Value.ToString("dd.MM.yyyy");
                  if (checkInvoiceMasterCommandDocumentDateFormat != documentDateTime)
                  {
                     detailChange = true;
                     detailUpdateMaster += "documentDate = @documentDate, ";
                     detailUpdateDetail += "masterDocumentDate = @documentDate, ";
                  }

                  // A changed account goes to the header and to every line, which carry its code
                  // and name too.
                  if (checkInvoiceMasterCommandData["accountCode"].ToString() != accountCode.Text)
                  {
                     detailChange = true;
                     detailUpdateMaster += "accountCode = @accountCode, accountName = @accountName, ";
                     detailUpdateDetail += "accountCode = @accountCode, accountName = @accountName, ";
                  }

                  // Appending "end" and removing ", end" drops the trailing comma; with no clause
                  // the lone "end" is removed as well. Example: "documentNumber = @documentNumber,
                  // end" becomes "documentNumber = @documentNumber", and a bare "end" becomes
                  // empty.
                  detailUpdateMaster += "end";
                  detailUpdateDetail += "end";
                  detailUpdateAction += "end";
                  detailUpdateMaster = detailUpdateMaster.Replace(", end", "").Replace("end", "");
                  detailUpdateDetail = detailUpdateDetail.Replace(", end", "").Replace("end", "");
                  detailUpdateAction = detailUpdateAction.Replace(", end", "").Replace("end", "");

                  if (detailChange)
                  {
                     if (detailUpdateMaster != "")
                     {
                        // The header is matched by the old number read from the stored row,
                        // because the number itself may be what changes.
                        SQLiteCommand detailUpdateMasterCommand = new SQLiteCommand("UPDATE invoiceMaster SET " + detailUpdateMaster + " WHERE documentNumber = @WH_documentNumber ", connection);
                        detailUpdateMasterCommand.Parameters.AddWithValue("@WH_documentNumber", checkInvoiceMasterCommandData["documentNumber"].ToString());
                        detailUpdateMasterCommand.Parameters.AddWithValue("@documentNumber", documentNumber.Text);
                        detailUpdateMasterCommand.Parameters.AddWithValue("@documentDate", documentDate.Value.ToString("yyyy-MM-dd hh:mm:ss.ttt"));
                        detailUpdateMasterCommand.Parameters.AddWithValue("@accountCode", accountCode.Text);
                        detailUpdateMasterCommand.Parameters.AddWithValue("@accountName", accountName.Text);
                        detailUpdateMasterCommand.ExecuteNonQuery();
                     }
                     if (detailUpdateDetail != "")
                     {
                        SQLiteCommand detailUpdateDetailCommand = new SQLiteCommand("UPDATE invoiceDetail SET " + detailUpdateDetail + " WHERE masterDocumentNumber = @WH_documentNumber ", connection);
                        detailUpdateDetailCommand.Parameters.AddWithValue("@WH_documentNumber", checkInvoiceMasterCommandData["documentNumber"].ToString());
                        detailUpdateDetailCommand.Parameters.AddWithValue("@documentNumber", documentNumber.Text);
                        detailUpdateDetailCommand.Parameters.AddWithValue("@documentDate", documentDate.Value.ToString("yyyy-MM-dd hh:mm:ss.ttt"));
                        detailUpdateDetailCommand.Parameters.AddWithValue("@accountCode", accountCode.Text);
                        detailUpdateDetailCommand.Parameters.AddWithValue("@accountName", accountName.Text);
                        detailUpdateDetailCommand.ExecuteNonQuery();
                     }
                     // stockAction gets only the document number, as its statement has no date or
                     // account clause.
                     if (detailUpdateAction != "")
                     {
                        SQLiteCommand detailUpdateActionCommand = new SQLiteCommand("UPDATE stockAction SET " + detailUpdateAction + " WHERE invoiceDocumentNumber = @WH_documentNumber ", connection);
                        detailUpdateActionCommand.Parameters.AddWithValue("@WH_documentNumber", checkInvoiceMasterCommandData["documentNumber"].ToString());
                        detailUpdateActionCommand.Parameters.AddWithValue("@documentNumber", documentNumber.Text);
                        detailUpdateActionCommand.ExecuteNonQuery();
                     }

                  }
               }
               checkInvoiceMasterCommandData.Close();


               // master table update
               DateTime dateUpdate = System.DateTime.Now;
               // Payment type, the four footer totals and the update time are rewritten on every
               // edit save, matched by id, whatever changed above.
               SQLiteCommand invoiceUpdateCommand = new SQLiteCommand("UPDATE invoiceMaster SET paymentType = @paymentType, total = @total, totalTax = @totalTax, totalInTax = @totalInTax, totalBuyInTax = @totalBuyInTax, dateUpdate =  @dateUpdate WHERE id = @WH_id ", connection);
               invoiceUpdateCommand.Parameters.AddWithValue("@paymentType", paymentTypeValue);
               invoiceUpdateCommand.Parameters.AddWithValue("@total", nf.doubleDB(priceTotal.Text));
               invoiceUpdateCommand.Parameters.AddWithValue("@totalTax", nf.doubleDB(priceTotalTax.Text));
               invoiceUpdateCommand.Parameters.AddWithValue("@totalInTax", nf.doubleDB(priceTotalInTax.Text));
               invoiceUpdateCommand.Parameters.AddWithValue("@totalBuyInTax", nf.doubleDB(priceTotalBuyInTax.Text));
               invoiceUpdateCommand.Parameters.AddWithValue("@dateUpdate", dateUpdate.ToString("yyyy-MM-dd hh:mm:ss.ttt"));
               invoiceUpdateCommand.Parameters.AddWithValue("@WH_id", globalVars.invoiceSelectedId);
               try
               {
                  invoiceUpdateCommand.ExecuteNonQuery();

                  // Only lines carrying a mark are touched; loaded lines that were not changed
                  // have none and stay as stored.
                  int rowCount = invoiceSellDetail.Rows.Count;
                  if (rowCount > 1)
                  {
                     for (int i = 0; i < rowCount; i++)
                     {
                        if (invoiceSellDetail.Rows[i].Cells["productUpdateStatus"].Value != null)
                        {
                           if (invoiceSellDetail.Rows[i].Cells["productUpdateStatus"].Value.ToString() == "update")
                           {
                              // An "update" line rewrites its invoiceDetail row, found by
                              // productIdDatabase, with all current values. The stored product and
                              // quantity are read first, so the stock movement can follow a change
                              // of either.
                              int productIdDBOld = 0;
                              int productIdDBNew = 0;
                              int productQuantityDBOld = 0;
                              int productQuantityDBNew = 0;

                              int invoiceDetailId = Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productIdDatabase"].Value);

                              SQLiteCommand checkInvoiceDetailCommand = new SQLiteCommand("SELECT productId, productCode, productQuantity FROM invoiceDetail WHERE id = @WH_id ", connection);
                              checkInvoiceDetailCommand.Parameters.AddWithValue("@WH_id", invoiceDetailId);
                              SQLiteDataReader checkInvoiceDetailCommandData = checkInvoiceDetailCommand.ExecuteReader();
                              checkInvoiceDetailCommandData.Read();

                              if (checkInvoiceDetailCommandData.HasRows)
                              {
                                 productIdDBOld = Convert.ToInt32(checkInvoiceDetailCommandData["productId"].ToString());
                                 productQuantityDBOld = Convert.ToInt32(checkInvoiceDetailCommandData["productQuantity"].ToString());
                              }
                              checkInvoiceDetailCommandData.Close();

                              // yeni satırda ürün idsi
                              if (invoiceSellDetail.Rows[i].Cells["productId"].Value != null && invoiceSellDetail.Rows[i].Cells["productId"].Value.ToString() != "")
                              {
                                 // A missing product id on the grid leaves 0, which the movement
                                 // check below treats as not found.
                                 productIdDBNew = Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productId"].Value.ToString());
                              }

                              // yeni satırda ürün adedi
                              if (invoiceSellDetail.Rows[i].Cells["productQuantity"].Value != null && invoiceSellDetail.Rows[i].Cells["productQuantity"].Value.ToString() != "")
                              {
                                 productQuantityDBNew = Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productQuantity"].Value.ToString());
                              }

                              // update invoiceDetail
                              int priceBuyTaxStatus = 0;
                              // Both tax choices are stored as 1 for KDV Dahil and 0 for anything
                              // else.
                              if (invoiceSellDetail.Rows[i].Cells["productPriceBuyTax"].Value.ToString() == "KDV Dahil")
                              {
                                 priceBuyTaxStatus = 1;
                              }
                              int priceTaxStatus = 0;
                              if (invoiceSellDetail.Rows[i].Cells["productPriceSellTax"].Value.ToString() == "KDV Dahil")
                              {
                                 priceTaxStatus = 1;
                              }

                              SQLiteCommand invoiceDetailUpdateCommand = new SQLiteCommand("UPDATE invoiceDetail SET productId = @productId, productCode = @productCode, productName = @productName, productQuantity = @productQuantity, productPrice = @productPrice, productPriceTaxIncluded = @productPriceTaxIncluded, productPriceBuyTotalInTax = @productPriceBuyTotalInTax, productPriceBuy = @productPriceBuy, productPriceBuyTaxIncluded = @productPriceBuyTaxIncluded, productPriceTaxRate = @productPriceTaxRate,  productPriceTotal = @productPriceTotal, productPriceTotalTax = @productPriceTotalTax, productPriceTotalInTax = @productPriceTotalInTax WHERE id = @WH_id " , connection);
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productId", Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productId"].Value));
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productCode", invoiceSellDetail.Rows[i].Cells["productCode"].Value.ToString());
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productName", invoiceSellDetail.Rows[i].Cells["productName"].Value.ToString());
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productQuantity", Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productQuantity"].Value));
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productPriceTaxRate", Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productTaxRate"].Value));
                              // @productPrice takes the sell price column in both modes; the buy
                              // price has its own column.
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productPrice", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceSell"].Value.ToString()));
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productPriceTaxIncluded", priceTaxStatus);
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productPriceBuy", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceBuy"].Value.ToString()));
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productPriceBuyTaxIncluded", priceBuyTaxStatus);
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productPriceTotal", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceTotal"].Value.ToString()));
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productPriceTotalTax", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceTotalTax"].Value.ToString()));
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productPriceTotalInTax", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceTotalInTax"].Value.ToString()));
                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@productPriceBuyTotalInTax", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceBuyTotalInTax"].Value.ToString()));

                              invoiceDetailUpdateCommand.Parameters.AddWithValue("@WH_id", invoiceDetailId);

                              try
                              {
                                 invoiceDetailUpdateCommand.ExecuteNonQuery();
                                 // stockAction is rewritten when the line now points to a
                                 // different product or holds another quantity, and both products'
                                 // totals are then rebuilt from stockAction. An id of 0 means the
                                 // stored line or the new product id was not found, and nothing is
                                 // moved.
                                 if ((productIdDBOld != productIdDBNew || productQuantityDBOld != productQuantityDBNew) && productIdDBOld > 0 && productIdDBNew > 0)
                                 {
                                    SQLiteCommand invoiceStockActionUpdateCommand = new SQLiteCommand("UPDATE stockAction SET stockId = @stockId, quantityAdd = @quantityAdd WHERE invoiceMasterId = @invoiceMasterId AND invoiceDetailId = @invoiceDetailId " , connection);
    
                                    invoiceStockActionUpdateCommand.Parameters.AddWithValue("@stockId", productIdDBNew);
                                    invoiceStockActionUpdateCommand.Parameters.AddWithValue("@quantityAdd", productQuantityDBNew);
                                    invoiceStockActionUpdateCommand.Parameters.AddWithValue("@invoiceMasterId", globalVars.invoiceSelectedId);
                                    invoiceStockActionUpdateCommand.Parameters.AddWithValue("@invoiceDetailId", invoiceDetailId);
                                    invoiceStockActionUpdateCommand.ExecuteNonQuery();

                                    // Example: a line moved from product 7 to product 9 rebuilds
                                    // both cards, so 7's counts drop the movement and 9's include
                                    // it; a quantity change alone rebuilds the same card twice.
                                    rebuildStockSize(productIdDBOld);
                                    rebuildStockSize(productIdDBNew);
                                 }
                              }
                              catch (SQLiteException ex)
                              {
                                 // The failure is shown and okSql cleared; the loop goes on, but
                                 // the transaction is rolled back at the end.
                                 MessageBox.Show("EX : " + ex.Message);
                                 okSql = false;
                              }

                           }

                           // yeni eklenen alan kontrol ediliyor
                           if (invoiceSellDetail.Rows[i].Cells["productUpdateStatus"].Value.ToString() == "insert")
                           {

                              // insert invoiceDetail

                              int priceBuyTaxStatus = 0;
                              if (invoiceSellDetail.Rows[i].Cells["productPriceBuyTax"].Value.ToString() == "KDV Dahil")
                              {
                                 priceBuyTaxStatus = 1;
                              }
                              int priceTaxStatus = 0;
                              if (invoiceSellDetail.Rows[i].Cells["productPriceSellTax"].Value.ToString() == "KDV Dahil")
                              {
                                 priceTaxStatus = 1;
                              }

                              // invoiceDetail insert
                              SQLiteCommand invoiceSellDetailCommand = new SQLiteCommand("INSERT INTO invoiceDetail " +
                                                                                         " ( masterId, masterDocumentNumber, masterDocumentDate, invoiceAction, accountCode, accountName, productId, productCode, productName, productQuantity, " +
                                                                                              "productPrice, productPriceTaxIncluded, productPriceBuy, productPriceBuyTaxIncluded, " +
                                                                                              "productPriceTaxRate, productPriceTotal, productPriceTotalTax, productPriceTotalInTax, productPriceBuyTotalInTax, " +
                                                                                              "dateAdd, addMemberId, addMemberName " +
                                                                                         ") " +
                                                                                         " VALUES " +
                                                                                         " ( @masterId, @masterDocumentNumber, @masterDocumentDate, @invoiceAction, @accountCode, @accountName, @productId, @productCode, @productName, @productQuantity, " +
                                                                                            "@productPrice, @productPriceTaxIncluded, @productPriceBuy, @productPriceBuyTaxIncluded, " +
                                                                                            "@productPriceTaxRate, @productPriceTotal, @productPriceTotalTax, @productPriceTotalInTax, @productPriceBuyTotalInTax, " +
                                                                                            "@dateAdd, @addMemberId, @addMemberName " +
                                                                                         ") " , connection);
                              // A line added during the edit is inserted under the edited
                              // invoice's id, with the form's current number, date and account,
                              // and gets its own stock movement through updateStockStatus.
                              invoiceSellDetailCommand.Parameters.AddWithValue("@masterId", globalVars.invoiceSelectedId);
                              invoiceSellDetailCommand.Parameters.AddWithValue("@masterDocumentNumber", documentNumber.Text);
                              invoiceSellDetailCommand.Parameters.AddWithValue("@masterDocumentDate", documentDate.Value.ToString("yyyy-MM-dd hh:mm:ss.ttt"));
                              invoiceSellDetailCommand.Parameters.AddWithValue("@invoiceAction", invoiceAction);
                              invoiceSellDetailCommand.Parameters.AddWithValue("@accountCode", accountCode.Text);
                              invoiceSellDetailCommand.Parameters.AddWithValue("@accountName", accountName.Text);
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productId", Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productId"].Value));
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productCode", invoiceSellDetail.Rows[i].Cells["productCode"].Value.ToString());
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productName", invoiceSellDetail.Rows[i].Cells["productName"].Value.ToString());
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productQuantity", Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productQuantity"].Value));
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productPrice", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceSell"].Value.ToString()));
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceTaxIncluded", priceTaxStatus);
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceBuy", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceBuy"].Value.ToString()));
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceBuyTaxIncluded", priceBuyTaxStatus);
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceTaxRate", Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productTaxRate"].Value));
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceTotal", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceTotal"].Value.ToString()));
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceTotalTax", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceTotalTax"].Value.ToString()));
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceTotalInTax", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceTotalInTax"].Value.ToString()));
                              invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceBuyTotalInTax", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceBuyTotalInTax"].Value.ToString()));
                              invoiceSellDetailCommand.Parameters.AddWithValue("@dateAdd", dateUpdate.ToString("yyyy-MM-dd hh:mm:ss.ttt"));
                              invoiceSellDetailCommand.Parameters.AddWithValue("@addMemberId", globalVars.memId);
                              invoiceSellDetailCommand.Parameters.AddWithValue("@addMemberName", globalVars.memUserName);

                              try
                              {
                                 invoiceSellDetailCommand.ExecuteNonQuery();

                                 // masterId
                                 invoiceSellDetailCommand = new SQLiteCommand("SELECT last_insert_rowid() AS id FROM invoiceDetail", connection);
                                 // last_insert_rowid() gives the id of the line just inserted on
                                 // this connection; it links the stock movement to the line so
                                 // later edits and deletes can find it.
                                 int invoiceDetailId = int.Parse(invoiceSellDetailCommand.ExecuteScalar().ToString());

                                 updateStockStatus(Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productId"].Value), Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productQuantity"].Value), globalVars.invoiceSelectedId, invoiceDetailId, documentNumber.Text, invoiceAction, invoiceBuyActionValue);
                                 
                              }
                              catch (SQLiteException InvoiceDetailEx)
                              {
                                 // parent silindi
                                 SQLiteCommand invoiceMasterDeleteCommand = new SQLiteCommand("DELETE FROM invoiceMaster WHERE id = @WH_id ", connection);
                                 invoiceMasterDeleteCommand.Parameters.AddWithValue("@WH_id", globalVars.invoiceSelectedId);
                                 invoiceMasterDeleteCommand.ExecuteNonQuery();
                                 // The header delete above runs inside the transaction, so the
                                 // rollback that okSql = false leads to undoes it together with
                                 // everything else.
                                 okSql = false;
                                 LogAction.LogWrite(InvoiceDetailEx.Message + "\r\n" + InvoiceDetailEx.StackTrace, "SQLite [invoiceMaster, Insert]");
                              }
                           }

                           // silindi alanı
                           if (invoiceSellDetail.Rows[i].Cells["productUpdateStatus"].Value.ToString() == "delete")
                           {
                              // silindi alanı kontrol edildi

                              int productId = Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productIdDatabase"].Value);
                              // The stored line's product is the one whose stock the removed
                              // movement held; the grid shows another one when the code was
                              // changed before the line was deleted or merged away.
                              SQLiteCommand invoiceDetailProductCommand = new SQLiteCommand("SELECT productId FROM invoiceDetail WHERE id = @WH_id", connection);
                              invoiceDetailProductCommand.Parameters.AddWithValue("@WH_id", productId);
                              int productIdInt = Convert.ToInt32(invoiceDetailProductCommand.ExecuteScalar());

                              // The local named productId holds productIdDatabase, the
                              // invoiceDetail id; it keys the line delete and the delete of its
                              // stockAction rows.
                              SQLiteCommand invoiceDetailDeleteCommand = new SQLiteCommand( "DELETE FROM invoiceDetail WHERE id = @WH_id" , connection);
                              invoiceDetailDeleteCommand.Parameters.AddWithValue("@WH_id", productId);
                              invoiceDetailDeleteCommand.ExecuteNonQuery();
                              SQLiteCommand stockActionDeleteCommand = new SQLiteCommand("DELETE FROM stockAction WHERE invoiceMasterId = @WH_invoiceMasterId AND invoiceDetailId = @WH_invoiceDetailId" , connection);
                              stockActionDeleteCommand.Parameters.AddWithValue("@WH_invoiceMasterId", globalVars.invoiceSelectedId);
                              stockActionDeleteCommand.Parameters.AddWithValue("@WH_invoiceDetailId", productId);
                              stockActionDeleteCommand.ExecuteNonQuery();
                              // Rebuilding after the movement is gone takes this line's quantity
                              // out of the product's totals.
                              rebuildStockSize(productIdInt);
                           }


                        }
                     }
                  }
               }
               catch (SQLiteException exInvoiceUpdate)
               {
                  // Catches failures of the header update and of statements in the line loop that
                  // have no catch of their own, such as those of the delete branch.
                  okSql = false;
                  LogAction.LogWrite(exInvoiceUpdate.Message + "\r\n" + exInvoiceUpdate.StackTrace, "SQLite [invoiceMaster, Update]");
               }
            }
            else
            {
               // Ekleme modu
               // Satır değerleri geliyor
               // Satır sayısı kontrol ediliyor
               // invoiceMaster ve invoiceDetail insert ediliyor
               // stok işlemler ile ilgili bölye yazılıyor
               DateTime dbNow = System.DateTime.Now;
               // invoiceMaster
               SQLiteCommand invoiceSaveCommand = new SQLiteCommand("INSERT INTO invoiceMaster " +
                                          " ( documentNumber, documentDate, paymentType, invoiceAction, invoiceBuyAction, accountCode, accountName, total, totalTax, totalInTax, totalBuyInTax, " +
                                             "dateAdd, addMemberId, addMemberName " +
                                          ") " +
                                          " VALUES " +
                                          " ( @documentNumber, @documentDate, @paymentType, @invoiceAction, @invoiceBuyAction, @accountCode, @accountName, @total, @totalTax, @totalInTax, @totalBuyInTax, " +
                                             "@dateAdd, @addMemberId, @addMemberName " +
                                          ") " , connection);
               // A new invoice: the header goes in first so its id exists for the lines.
               invoiceSaveCommand.Parameters.AddWithValue("@documentNumber", documentNumber.Text);
               invoiceSaveCommand.Parameters.AddWithValue("@documentDate", documentDate.Value.ToString("yyyy-MM-dd hh:mm:ss.ttt"));
               invoiceSaveCommand.Parameters.AddWithValue("@paymentType", paymentTypeValue);
               invoiceSaveCommand.Parameters.AddWithValue("@invoiceAction", invoiceAction);
               invoiceSaveCommand.Parameters.AddWithValue("@invoiceBuyAction", invoiceBuyActionValue);
               invoiceSaveCommand.Parameters.AddWithValue("@accountCode", accountCode.Text);
               invoiceSaveCommand.Parameters.AddWithValue("@accountName", accountName.Text);
               invoiceSaveCommand.Parameters.AddWithValue("@total", nf.doubleDB(priceTotal.Text));
               invoiceSaveCommand.Parameters.AddWithValue("@totalTax", nf.doubleDB(priceTotalTax.Text));
               invoiceSaveCommand.Parameters.AddWithValue("@totalInTax", nf.doubleDB(priceTotalInTax.Text));
               invoiceSaveCommand.Parameters.AddWithValue("@totalBuyInTax", nf.doubleDB(priceTotalBuyInTax.Text));
               invoiceSaveCommand.Parameters.AddWithValue("@dateAdd", dbNow.ToString("yyyy-MM-dd hh:mm:ss.ttt"));
               invoiceSaveCommand.Parameters.AddWithValue("@addMemberId", globalVars.memId);
               invoiceSaveCommand.Parameters.AddWithValue("@addMemberName", globalVars.memUserName);

               try
               {
                  invoiceSaveCommand.ExecuteNonQuery();

                  // masterId
                  invoiceSaveCommand = new SQLiteCommand("SELECT last_insert_rowid() AS id FROM invoiceMaster", connection);
                  int masterId = int.Parse(invoiceSaveCommand.ExecuteScalar().ToString());
                  // The new id becomes the selected invoice, so loadInvoiceData, Edit and Delete
                  // act on it after the save.
                  globalVars.invoiceSelectedId = masterId;

                  int rowCount = invoiceSellDetail.Rows.Count;
                  if (rowCount > 1)
                  {
                     for (int i = 0; i < rowCount; i++)
                     {
                        // Only lines with a product, a code and a total are saved, so the new row
                        // and cleared lines fail this test. Outside edit mode deleted and merged
                        // lines are removed from the grid, not hidden.
                        if (invoiceSellDetail.Rows[i].Cells["productId"].Value != null &&
                            invoiceSellDetail.Rows[i].Cells["productCode"].Value != null &&
                            invoiceSellDetail.Rows[i].Cells["productPriceTotal"].Value != null &&
                            invoiceSellDetail.Rows[i].Cells["productId"].Value.ToString() != "")
                        {
                           int priceBuyTaxStatus = 0;
                           if (invoiceSellDetail.Rows[i].Cells["productPriceBuyTax"].Value.ToString() == "KDV Dahil")
                           {
                              priceBuyTaxStatus = 1;
                           }
                           int priceTaxStatus = 0;
                           if (invoiceSellDetail.Rows[i].Cells["productPriceSellTax"].Value.ToString() == "KDV Dahil")
                           {
                              priceTaxStatus = 1;
                           }

                           // invoiceDetail insert
                           SQLiteCommand invoiceSellDetailCommand = new SQLiteCommand( "INSERT INTO invoiceDetail " +
                                                                                       " ( masterId, masterDocumentNumber, masterDocumentDate, invoiceAction, accountCode, accountName, productId, productCode, productName, productQuantity, " +
                                                                                            "productPrice, productPriceTaxIncluded, productPriceBuy, productPriceBuyTaxIncluded, " +
                                                                                            "productPriceTaxRate, productPriceTotal, productPriceTotalTax, productPriceTotalInTax, productPriceBuyTotalInTax, " +
                                                                                            "dateAdd, addMemberId, addMemberName " +
                                                                                       ") " +
                                                                                       " VALUES " +
                                                                                       " ( @masterId, @masterDocumentNumber, @masterDocumentDate, @invoiceAction, @accountCode, @accountName, @productId, @productCode, @productName, @productQuantity, " +
                                                                                          "@productPrice, @productPriceTaxIncluded, @productPriceBuy, @productPriceBuyTaxIncluded, " +
                                                                                          "@productPriceTaxRate, @productPriceTotal, @productPriceTotalTax, @productPriceTotalInTax, @productPriceBuyTotalInTax, " +
                                                                                          "@dateAdd, @addMemberId, @addMemberName " +
                                                                                       ") " , connection);
                           invoiceSellDetailCommand.Parameters.AddWithValue("@masterId", masterId);
                           invoiceSellDetailCommand.Parameters.AddWithValue("@masterDocumentNumber", documentNumber.Text);
                           invoiceSellDetailCommand.Parameters.AddWithValue("@masterDocumentDate", documentDate.Value.ToString("yyyy-MM-dd hh:mm:ss.ttt"));
                           invoiceSellDetailCommand.Parameters.AddWithValue("@invoiceAction", invoiceAction);
                           invoiceSellDetailCommand.Parameters.AddWithValue("@accountCode", accountCode.Text);
                           invoiceSellDetailCommand.Parameters.AddWithValue("@accountName", accountName.Text);
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productId", Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productId"].Value));
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productCode", invoiceSellDetail.Rows[i].Cells["productCode"].Value.ToString());
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productName", invoiceSellDetail.Rows[i].Cells["productName"].Value.ToString());
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productQuantity", Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productQuantity"].Value));
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productPrice", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceSell"].Value.ToString()));
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceTaxIncluded", priceTaxStatus);
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceBuy", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceBuy"].Value.ToString()));
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceBuyTaxIncluded", priceBuyTaxStatus);
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceTaxRate", Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productTaxRate"].Value));
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceTotal", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceTotal"].Value.ToString()));
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceTotalTax", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceTotalTax"].Value.ToString()));
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceTotalInTax", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceTotalInTax"].Value.ToString()));
                           invoiceSellDetailCommand.Parameters.AddWithValue("@productPriceBuyTotalInTax", nf.doubleDB(invoiceSellDetail.Rows[i].Cells["productPriceBuyTotalInTax"].Value.ToString()));
                           invoiceSellDetailCommand.Parameters.AddWithValue("@dateAdd", dbNow.ToString("yyyy-MM-dd hh:mm:ss.ttt"));
                           invoiceSellDetailCommand.Parameters.AddWithValue("@addMemberId", globalVars.memId);
                           invoiceSellDetailCommand.Parameters.AddWithValue("@addMemberName", globalVars.memUserName);

                           try
                           {
                              invoiceSellDetailCommand.ExecuteNonQuery();

                              // masterId
                              invoiceSellDetailCommand = new SQLiteCommand("SELECT last_insert_rowid() AS id FROM invoiceDetail", connection);
                              int invoiceDetailId = int.Parse(invoiceSellDetailCommand.ExecuteScalar().ToString());

                              // Each line gets one stock movement, and updateStockStatus adjusts
                              // its card's counts right away.
                              updateStockStatus(Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productId"].Value), Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productQuantity"].Value), masterId, invoiceDetailId, documentNumber.Text, invoiceAction, invoiceBuyActionValue);


                           }
                           catch (SQLiteException InvoiceDetailEx)
                           {
                              LogAction.LogWrite(InvoiceDetailEx.Message + "\r\n" + InvoiceDetailEx.StackTrace, "SQLite [invoiceDetail,Insert]");
                              // parent silindi
                              SQLiteCommand invoiceMasterDeleteCommand = new SQLiteCommand("DELETE FROM invoiceMaster WHERE id = @WH_id ", connection);
                              invoiceMasterDeleteCommand.Parameters.AddWithValue("@WH_id", masterId);
                              invoiceMasterDeleteCommand.ExecuteNonQuery();
                              // As in the edit path, the header delete above is undone by the
                              // rollback that follows.
                              okSql = false;
                           }
                        }
                     }
                  }
               }
               catch (SQLiteException exinvoiceMaster)
               {
                  // A failed header insert skips every line.
                  okSql = false;
                  LogAction.LogWrite(exinvoiceMaster.Message + "\r\n" + exinvoiceMaster.StackTrace, "SQLite [invoiceMaster, Insert]");
               }
            }
            // The form changes state, and the save is committed, only when every statement
            // succeeded. Otherwise the whole save is rolled back and the user is told.
            if (okSql == true)
            {
               // After an insert, invoiceSaveAfterClear set to "1" clears the form for the next
               // invoice; any other value keeps the saved invoice on screen. An edit save returns
               // to viewing in both cases.
               dynamic defaultSaveStatusReset = gp.getParameter("invoiceSaveAfterClear");
               if (globalVars.invoiceEditMode)
               {
                  // The edited lines stay in the grid as shown rather than being reloaded.
                  invoiceButtonActivity("editList");
                  lockFormOpen(false);
                  // invoiceEditMode is cleared only after a successful edit save; a failed save
                  // stays in edit mode.
                  globalVars.invoiceEditMode = false;
                  lastStatusDesc.Text = "Güncellendi";
               }
               else
               {
                  if (defaultSaveStatusReset.parameterValue == "1")
                  {
                     invoiceButtonActivity("new");
                     // createCleanForm runs before the commit, with the connection open, and its
                     // MAX(id) query sees the invoice just inserted, so the next proposed number
                     // follows it.
                     createCleanForm();
                     lastStatusDesc.Text = "Eklendi, Yeni kayıt bekliyor";
                  }
                  else
                  {
                     invoiceButtonActivity("editList");
                     lockFormOpen(false);
                     lastStatusDesc.Text = "Eklendi";
                     loadSavedInvoice = true;
                  }
               }

               // The commit comes after the form changes above; none of them writes to the
               // database.
               myTransaction.Commit();
            }
            else
            {
               // On rollback the form is left as it was, in the same mode, so the user can correct
               // it and save again.
               myTransaction.Rollback();
               MessageBox.Show("Fatura kaydedilemedi, yapılan değişiklikler geri alındı.");
            }
            // loadInvoiceData opens the connection itself, so it may only run after this close.
            connection.Close();
            // The invoice left on screen is reloaded as Listele loads it, with its line ids, so
            // Edit, Cancel and Delete act on it.
            if (loadSavedInvoice)
            {
               loadInvoiceData();
            }
         }
         else
         {
            if (okData == false)
            {
               // Only the validation message is shown here; SQL failures were reported or logged
               // where they occurred.
               MessageBox.Show(formValidateCheckMessage);
            }
         }
      }
      /// <summary>
      /// Recomputes a stock card's stockIn, stockOut and stock from its stockAction rows rather
      /// than adjusting them. Example: movements in of 50 and out of 20 give stockIn 50, stockOut
      /// 20 and stock 30. An id of 0 or less does nothing, and a failed update is ignored.
      /// </summary>
      private void rebuildStockSize(int stockId)
      {
         int quantityStockIn = 0;
         int quantityStockOut = 0;
         int quantityStock = 0;

         if (stockId > 0)
         {
            bool databaseStatus = false;
            if (connection.State == System.Data.ConnectionState.Open)
            {
               databaseStatus = true;
            }

            if (databaseStatus == false)
            {
               connection.Open();
            }

            SQLiteCommand checkQuantityIn = new SQLiteCommand("SELECT SUM(quantityAdd) AS quantityStockIn FROM stockAction WHERE act = @WH_act AND stockId = @WH_stockId " , connection);
            checkQuantityIn.Parameters.AddWithValue("@WH_act", "in");
            checkQuantityIn.Parameters.AddWithValue("@WH_stockId", stockId);
            SQLiteDataReader checkQuantityInData = checkQuantityIn.ExecuteReader();
            checkQuantityInData.Read();

            // SUM over no rows is NULL, so a product without movements in one direction counts 0
            // there.
            if (checkQuantityInData.HasRows)
            {
               if (checkQuantityInData.IsDBNull(0) != true &&
                   checkQuantityInData["quantityStockIn"].ToString() != "")
               {
                  quantityStockIn = Convert.ToInt32(checkQuantityInData["quantityStockIn"]);
               }
            }
            checkQuantityInData.Close();

            SQLiteCommand checkQuantityOut = new SQLiteCommand("SELECT SUM(quantityAdd) AS quantityStockOut FROM stockAction WHERE act = @WH_act AND stockId = @WH_stockId " , connection);
            checkQuantityOut.Parameters.AddWithValue("@WH_act", "out");
            checkQuantityOut.Parameters.AddWithValue("@WH_stockId", stockId);
            SQLiteDataReader checkQuantityOutData = checkQuantityOut.ExecuteReader();
            checkQuantityOutData.Read();

            if (checkQuantityOutData.HasRows)
            {
               if (checkQuantityOutData.IsDBNull(0) != true &&
                   checkQuantityOutData["quantityStockOut"].ToString() != "")
               {
                  quantityStockOut = Convert.ToInt32(checkQuantityOutData["quantityStockOut"]);
               }
            }
            checkQuantityOutData.Close();

            quantityStock = quantityStockIn - quantityStockOut;

            SQLiteCommand stockUpdateCommand = new SQLiteCommand("UPDATE stock SET stockIn = @stockIn, stockOut = @stockOut, stock = @stock  WHERE id = @WH_id ", connection);
            stockUpdateCommand.Parameters.AddWithValue("@stockIn", quantityStockIn);
            stockUpdateCommand.Parameters.AddWithValue("@stockOut", quantityStockOut);
            stockUpdateCommand.Parameters.AddWithValue("@stock", quantityStock);
            stockUpdateCommand.Parameters.AddWithValue("@WH_id", stockId);
            try
            {
               stockUpdateCommand.ExecuteNonQuery();
            }
            catch
            {
            }

            // The connection is left open when it was found open, so a caller's transaction
            // continues.
            if (databaseStatus == false)
            {
               connection.Close();
            }
         }
      }
      /// <summary>
      /// Records one stock movement for a saved line and adjusts the card's counts from their
      /// stored values. A sale moves out: stock 10 and quantity 3 give quantityAfterAction 7 and
      /// stockOut raised by 3. A purchase moves in, with the invoiceStockAction passed in, invoice
      /// or transfer, as its source; a sale's source is "invoice".
      /// </summary>
      private void updateStockStatus(int productId, int productQuantity, int invoiceMasterId, int invoiceDetailId, string invoiceDocumentNumber, String invoiceAction, String invoiceStockAction)
      {
         bool databaseStatus = false;
         if (connection.State == System.Data.ConnectionState.Open)
         {
            databaseStatus = true;
         }

         int stock = 0;
         int stockIn = 0;
         int stockOut = 0;
         int afterStock = 0;

         DateTime dbNow = System.DateTime.Now;

         if (databaseStatus == false)
         {
            connection.Open();
         }

         SQLiteCommand checkStockCommand = new SQLiteCommand("SELECT stock, stockIn, stockOut FROM stock WHERE id = @WH_id ", connection);
         checkStockCommand.Parameters.AddWithValue("@WH_id", productId);
         SQLiteDataReader checkStockCommandData = checkStockCommand.ExecuteReader();
         checkStockCommandData.Read();

         // A missing card leaves all three counts at 0, so the movement's after-stock becomes 0
         // minus or plus the quantity.
         if (checkStockCommandData.HasRows)
         {
            stock = Convert.ToInt32(checkStockCommandData["stock"].ToString());
            stockIn = Convert.ToInt32(checkStockCommandData["stockIn"].ToString());
            stockOut = Convert.ToInt32(checkStockCommandData["stockOut"].ToString());
         }
         checkStockCommandData.Close();

         String src = "invoice";
         String act = "out";
         int quantityAdd = productQuantity;

         if (invoiceAction == "sell")
         {
            afterStock = stock - quantityAdd;
            stockOut = quantityAdd + stockOut;
         }
         else if (invoiceAction == "buy")
         {
            act = "in";
            afterStock = stock + quantityAdd;
            stockIn = quantityAdd + stockIn;
            src = invoiceStockAction;
         }

         SQLiteCommand stockActionCommand = new SQLiteCommand( "INSERT INTO stockAction " +
                                                               " (stockId, src, act, quantityAdd, quantityAfterAction, invoiceMasterId, invoiceDetailId, invoiceDocumentNumber, dateAdd, addMemberId, addMemberName ) " +
                                                               "VALUES " +
                                                               " ( @stockId, @src, @act, @quantityAdd, @quantityAfterAction, @invoiceMasterId, @invoiceDetailId, @invoiceDocumentNumber, @dateAdd, @addMemberId, @addMemberName ) " , connection);

         stockActionCommand.Parameters.AddWithValue("@stockId", productId);
         stockActionCommand.Parameters.AddWithValue("@src", src);
         stockActionCommand.Parameters.AddWithValue("@act", act);
         stockActionCommand.Parameters.AddWithValue("@quantityAdd", quantityAdd);
         stockActionCommand.Parameters.AddWithValue("@quantityAfterAction", afterStock);
         stockActionCommand.Parameters.AddWithValue("@invoiceMasterId", invoiceMasterId);
         stockActionCommand.Parameters.AddWithValue("@invoiceDetailId", invoiceDetailId);
         stockActionCommand.Parameters.AddWithValue("@invoiceDocumentNumber", invoiceDocumentNumber);
         stockActionCommand.Parameters.AddWithValue("@dateAdd", dbNow.ToString("yyyy-MM-dd hh:mm:ss.ttt"));
         stockActionCommand.Parameters.AddWithValue("@addMemberId", globalVars.memId);
         stockActionCommand.Parameters.AddWithValue("@addMemberName", globalVars.memUserName);
         try
         {
            stockActionCommand.ExecuteNonQuery();

            // The card update runs in the same try as the movement insert, and both run under the
            // caller's transaction.
            SQLiteCommand stockUpdateCommand = new SQLiteCommand( "UPDATE stock SET stock = @stock, stockIn = @stockIn, stockOut = @stockOut  WHERE id = @WH_id " , connection);
            stockUpdateCommand.Parameters.AddWithValue("@stock", afterStock);
            stockUpdateCommand.Parameters.AddWithValue("@stockIn", stockIn);
            stockUpdateCommand.Parameters.AddWithValue("@stockOut", stockOut);
            stockUpdateCommand.Parameters.AddWithValue("@WH_id", productId);
            stockUpdateCommand.ExecuteNonQuery();
         }
         catch (SQLiteException stockActionCommandEx)
         {
            MessageBox.Show(stockActionCommandEx.Message);
            // The save that called this fails with it and is rolled back.
            throw;
         }

         if (databaseStatus == false)
         {
            connection.Close();
         }
      }
      /// <summary>
      /// Returns true when an invoice other than the one being edited already has this number; an
      /// empty number returns false without a query.
      /// </summary>
      private bool checkDocumentNumber(string documentNumber)
      {
         bool okStatus = false;
         if (documentNumber != "")
         {
            String editModeWhere = "";
            if (globalVars.invoiceEditMode && (globalVars.invoiceSelectedId > 0))
            {
               // In edit mode the selected invoice's own row is excluded, so saving it under its
               // unchanged number is not refused.
               editModeWhere = " AND id != " + globalVars.invoiceSelectedId + " ";
            }

            // Opens the connection without checking its state, so it must be closed when this
            // runs.
            connection.Open();
            SQLiteCommand checkDocumentNumberCommand = new SQLiteCommand("SELECT id FROM invoiceMaster WHERE documentNumber = @documentNumber " + editModeWhere + " ", connection);
            checkDocumentNumberCommand.Parameters.AddWithValue("@documentNumber", documentNumber);
            SQLiteDataReader checkDocumentNumberCommandData = checkDocumentNumberCommand.ExecuteReader();
            checkDocumentNumberCommandData.Read();

            if (checkDocumentNumberCommandData.HasRows)
            {
               okStatus = true;
            }
            checkDocumentNumberCommandData.Close();
            connection.Close();
         }
         return okStatus;
      }
      /// <summary>
      /// Resets the form to an empty new invoice: header, grid and footer are cleared, today's date
      /// and the next document number are set, the mode's default account is filled, and the form
      /// is unlocked. It works with the connection open or closed and leaves it as it was, since
      /// the save and the invoice delete call it inside their transactions.
      /// </summary>
      private void createCleanForm()
      {
         bool databaseStatus = false;
         if (connection.State == System.Data.ConnectionState.Open)
         {
            databaseStatus = true;
         }


         // resetleme
         accountCode.Text = "";
         // Clearing the code above raises TextChanged, so a lookup of the empty code runs; the
         // name is cleared here as well.
         accountName.Text = "";
         paymentType.SelectedIndex = 0;
         // Rows.Clear leaves only the new row and does not recompute the footer, so its boxes are
         // reset by hand below.
         invoiceSellDetail.Rows.Clear();
         priceTotal.Text = "0";
         priceTotalTax.Text = "0";
         priceTotalInTax.Text = "0";
         priceTotalBuyInTax.Text = "0";
         addedRowSize.Text = "0";
         DateTime dbNow = System.DateTime.Now;
         documentDate.Text = dbNow.ToString("dd.MM.yyyy");

         String invoicePrefix = "EVN";
         String invoiceName = invoicePrefix + "-00000001";

         paymentType.SelectedIndex = 0;

         if (databaseStatus == false)
         {
            connection.Open();
         }
         // Same numbering as the constructor: the next id after MAX(id), padded to eight digits.
         SQLiteCommand lastInvoiceCommand = new SQLiteCommand("SELECT MAX(id) AS lastInvoiceId FROM invoiceMaster  ", connection);
         SQLiteDataReader lastInvoiceCommandData = lastInvoiceCommand.ExecuteReader();
         lastInvoiceCommandData.Read();

         if (lastInvoiceCommandData.HasRows && lastInvoiceCommandData["lastInvoiceId"].ToString() != "")
         {
            int lastInvoiceId = Convert.ToInt32(lastInvoiceCommandData["lastInvoiceId"].ToString()) + 1;
            String lastInvoiceIDStr = String.Format("{0:00000000}", lastInvoiceId);
            invoiceName = invoicePrefix + "-" + lastInvoiceIDStr;
         }
         lastInvoiceCommandData.Close();
         if (databaseStatus == false)
         {
            connection.Close();
         }
         documentNumber.Text = invoiceName;



         // The default account is chosen by mode; setting it runs the account lookup through
         // TextChanged.
         if (globalVars.invoiceMainAction == "sell")
         {
            dynamic defaultInvoiceAccountSell = gp.getParameter("defaultInvoiceAccountSell");
            if (defaultInvoiceAccountSell.parameterValue != "")
            {
               accountCode.Text = defaultInvoiceAccountSell.parameterValue;
            }
         }
         else if (globalVars.invoiceMainAction == "buy")
         {
            dynamic defaultInvoiceAccountBuy = gp.getParameter("defaultInvoiceAccountBuy");
            if (defaultInvoiceAccountBuy.parameterValue != "")
            {
               accountCode.Text = defaultInvoiceAccountBuy.parameterValue;
            }
         }
         lockFormOpen(true);
      }
      /// <breif>
      /// Form editö ve add durumunda kilitlenecek
      /// </breif>
      private void lockFormOpen(bool status)
      {
         // false locks the header, grid and footer for viewing a stored invoice; true opens them
         // for entry. Buttons are set separately by invoiceButtonActivity.
         accountCode.Enabled = status;
         accountName.Enabled = status;
         paymentType.Enabled = status;
         documentNumber.Enabled = status;
         documentDate.Enabled = status;

         invoiceBuyAction.Enabled = status;

         invoiceSellDetail.Enabled = status;

         priceTotal.Enabled = status;
         priceTotalTax.Enabled = status;
         priceTotalInTax.Enabled = status;
         addedRowSize.Enabled = status;
      }
      // :::::::::::::::::::::::::::

      // start : Yeni kayıt-------------------
      /// <breif>
      /// Formdaki tüm kontroller boşaltılacak
      /// </breif>
      private void invoiceMainNew_Click(object sender, EventArgs e)
      {
         // Starts a new invoice: edit mode goes off first, so later grid changes set no save
         // marks, then the buttons, the clean form and the status text follow. createCleanForm
         // already unlocks the form; the second lockFormOpen has the same effect.
         globalVars.invoiceEditMode = false;
         invoiceButtonActivity("new");
         createCleanForm();
         lockFormOpen(true);
         lastStatusDesc.Text = "Yeni kayıt bekliyor";
      }


      // start : Listele -- @rb
      private void invoiceListButton_Click(object sender, EventArgs e)
      {
         // Opens the invoice list modally; when it closes, the invoice in
         // globalVars.invoiceSelectedId is loaded.
         invoiceList frm = new invoiceList();
         frm.FormClosed += new FormClosedEventHandler(invoiceListButton_Click_FormClose);
           frm.ShowDialog();
         frm.DialogResult = DialogResult.Yes;
      }
      // @r, formdan buradaki fonksiyonlara ulaşıyor
      private void invoiceListButton_Click_FormClose(object sender, FormClosedEventArgs e)
      {
         // The "edit" mode matches none of invoiceButtonActivity's branches, so it changes no
         // button; loadInvoiceData then sets the view state.
         invoiceButtonActivity("edit");
         loadInvoiceData();
         lastStatusDesc.Text = "Düzenleme";
      }
      public void loadInvoiceData()
      {
         // Loads the invoice in globalVars.invoiceSelectedId for viewing: buttons go to the view
         // state, the form is locked, and a found header refills every field and the grid from
         // invoiceMaster and invoiceDetail. With no such invoice only the buttons and lock change.
         // The connection is opened without checking, so it must be closed when this is called.
         connection.Open();

         invoiceButtonActivity("editList");
         lockFormOpen(false);

         SQLiteCommand listMasterCommand = new SQLiteCommand("SELECT * FROM invoiceMaster WHERE id = @WH_id " , connection);
         listMasterCommand.Parameters.AddWithValue("@WH_id", globalVars.invoiceSelectedId);
         SQLiteDataReader listMasterCommandData = listMasterCommand.ExecuteReader();
         listMasterCommandData.Read();
         if (listMasterCommandData.HasRows)
         {
            // The grid is cleared only when the header exists.
            invoiceSellDetail.Rows.Clear();
            accountCode.Text = listMasterCommandData["accountCode"].ToString();
            accountName.Text = listMasterCommandData["accountName"].ToString();
            documentNumber.Text = listMasterCommandData["documentNumber"].ToString();
            DateTime dbDocumentDate = Convert.ToDateTime(listMasterCommandData["documentDate"].ToString());
            documentDate.Text = dbDocumentDate.ToString("dd.MM.yyyy");
            // Payment and movement texts map back to combo indexes; an unknown text leaves the
            // current choice in place.
            if (listMasterCommandData["paymentType"].ToString() == "cash")
            {
               paymentType.SelectedIndex = 0;
            }
            else if (listMasterCommandData["paymentType"].ToString() == "credit")
            {
               paymentType.SelectedIndex = 1;
            }
            if (listMasterCommandData["invoiceBuyAction"].ToString() == "invoice")
            {
               invoiceBuyAction.SelectedIndex = 0;
            }
            else if (listMasterCommandData["invoiceBuyAction"].ToString() == "transfer")
            {
               invoiceBuyAction.SelectedIndex = 1;
            }
            // These stored totals are overwritten by updatePriceTotal once the lines are in.
            priceTotal.Text = string.Format("{0:###,###,##0.00}", listMasterCommandData["total"]);
            priceTotalTax.Text = string.Format("{0:###,###,##0.00}", listMasterCommandData["totalTax"]);
            priceTotalInTax.Text = string.Format("{0:###,###,##0.00}", listMasterCommandData["totalInTax"]);
            priceTotalBuyInTax.Text = string.Format("{0:###,###,##0.00}", listMasterCommandData["totalBuyInTax"]);

            SQLiteCommand listDetailCommand = new SQLiteCommand("SELECT * FROM invoiceDetail WHERE masterId = @WH_masterId ", connection);
            listDetailCommand.Parameters.AddWithValue("@WH_masterId", globalVars.invoiceSelectedId);
            SQLiteDataReader listDetailCommandData = listDetailCommand.ExecuteReader();

            // Starts at -1 so the first added row gets index 0.
            int rowDetailId = -1;

            // The grid is enabled for the load, and with new rows switched off there is no new row
            // in the way, so each Rows.Add lands at index rowDetailId.
            invoiceSellDetail.Enabled = true;
            invoiceSellDetail.AllowUserToAddRows = false;
            while (listDetailCommandData.Read())
            {
               rowDetailId += 1;
               invoiceSellDetail.Rows.Add();
               invoiceSellDetail.Rows[rowDetailId].Cells["productId"].Value = listDetailCommandData["productId"].ToString();
               // productIdDatabase keeps the invoiceDetail id, which marks the line as stored for
               // CellChange, the row delete, mergeRows and the save.
               invoiceSellDetail.Rows[rowDetailId].Cells["productIdDatabase"].Value = listDetailCommandData["id"].ToString();
               invoiceSellDetail.Rows[rowDetailId].Cells["productCode"].Value = listDetailCommandData["productCode"].ToString();
               invoiceSellDetail.Rows[rowDetailId].Cells["productName"].Value = listDetailCommandData["productName"].ToString();

               // Every cell write raises CellValueChanged as during a lookup; the stored totals
               // are written last, so they replace any totals CellChange computed from the
               // half-filled row.
               invoiceSellDetail.Rows[rowDetailId].Cells["productPriceBuy"].Value = string.Format("{0:###,###,##0.00}", listDetailCommandData["productPriceBuy"]);
               invoiceSellDetail.Rows[rowDetailId].Cells["productPriceSell"].Value = string.Format("{0:###,###,##0.00}", listDetailCommandData["productPrice"]);
               invoiceSellDetail.Rows[rowDetailId].Cells["productQuantity"].Value = listDetailCommandData["productQuantity"].ToString();
               invoiceSellDetail.Rows[rowDetailId].Cells["productTaxRate"].Value = listDetailCommandData["productPriceTaxRate"].ToString();

               // Only the texts False and True are mapped; any other stored form leaves the choice
               // as it was.
               if (listDetailCommandData["productPriceTaxIncluded"].ToString() == "False")
               {
                  invoiceSellDetail.Rows[rowDetailId].Cells["productPriceSellTax"].Value = "KDV Hariç";
               }
               else if (listDetailCommandData["productPriceTaxIncluded"].ToString() == "True")
               {
                  invoiceSellDetail.Rows[rowDetailId].Cells["productPriceSellTax"].Value = "KDV Dahil";
               }

               if (listDetailCommandData["productPriceBuyTaxIncluded"].ToString() == "False")
               {
                  invoiceSellDetail.Rows[rowDetailId].Cells["productPriceBuyTax"].Value = "KDV Hariç";
               }
               else if (listDetailCommandData["productPriceBuyTaxIncluded"].ToString() == "True")
               {
                  invoiceSellDetail.Rows[rowDetailId].Cells["productPriceBuyTax"].Value = "KDV Dahil";
               }

               invoiceSellDetail.Rows[rowDetailId].Cells["productPriceTotal"].Value = string.Format("{0:###,###,##0.00}", listDetailCommandData["productPriceTotal"]);
               invoiceSellDetail.Rows[rowDetailId].Cells["productPriceTotalTax"].Value = string.Format("{0:###,###,##0.00}", listDetailCommandData["productPriceTotalTax"]);
               invoiceSellDetail.Rows[rowDetailId].Cells["productPriceTotalInTax"].Value = string.Format("{0:###,###,##0.00}", listDetailCommandData["productPriceTotalInTax"]);
               invoiceSellDetail.Rows[rowDetailId].Cells["productPriceBuyTotalInTax"].Value = string.Format("{0:###,###,##0.00}", listDetailCommandData["productPriceBuyTotalInTax"]);
            }
            invoiceSellDetail.AllowUserToAddRows = true;
            // The cell writes above ran updatePriceTotal while the new row was off, so with one line
            // it added nothing. Summing again now gives the footer and the line count.
            updatePriceTotal();
            // The grid ends disabled: the lines can only be viewed until Edit unlocks the form.
            invoiceSellDetail.Enabled = false;
            listDetailCommandData.Close();
         }
         listMasterCommandData.Close();
         connection.Close();
      }
      /// <summary>
      /// Sets every button and its matching menu item together from a mode name: "new" allows only
      /// Save, "editList" (viewing a stored invoice) allows New, Edit and Delete, "editMode" allows
      /// New, Save and Cancel, and "editModeCancel" gives the same result as "editList". Any other
      /// name changes nothing, and the List button is never touched. The function keys check these
      /// same buttons.
      /// </summary>
      private void invoiceButtonActivity(String mode)
      {
         if (mode == "new")
         {
            invoiceMainNewButton.Enabled = false;
            toolboxNewButton.Enabled = false;
            invoiceMainSaveButton.Enabled = true;
            toolboxSaveButton.Enabled = true;
            invoiceMainEditButton.Enabled = false;
            toolboxEditButton.Enabled = false;
            invoiceMainDeleteButton.Enabled = false;
            toolboxDeleteButton.Enabled = false;
            invoiceMainCancelButton.Enabled = false;
            toolboxCancelButton.Enabled = false;
         }
         else if (mode == "editList")
         {
            invoiceMainNewButton.Enabled = true;
            toolboxNewButton.Enabled = true;
            invoiceMainSaveButton.Enabled = false;
            toolboxSaveButton.Enabled = false;
            invoiceMainEditButton.Enabled = true;
            toolboxEditButton.Enabled = true;
            invoiceMainDeleteButton.Enabled = true;
            toolboxDeleteButton.Enabled = true;
            invoiceMainCancelButton.Enabled = false;
            toolboxCancelButton.Enabled = false;
         }
         else if (mode == "editMode")
         {
            invoiceMainNewButton.Enabled = true;
            toolboxNewButton.Enabled = true;
            invoiceMainSaveButton.Enabled = true;
            toolboxSaveButton.Enabled = true;
            invoiceMainEditButton.Enabled = false;
            toolboxEditButton.Enabled = false;
            invoiceMainDeleteButton.Enabled = false;
            toolboxDeleteButton.Enabled = false;
            invoiceMainCancelButton.Enabled = true;
            toolboxCancelButton.Enabled = true;
         }
         else if (mode == "editModeCancel")
         {
            invoiceMainNewButton.Enabled = true;
            toolboxNewButton.Enabled = true;
            invoiceMainSaveButton.Enabled = false;
            toolboxSaveButton.Enabled = false;
            invoiceMainEditButton.Enabled = true;
            toolboxEditButton.Enabled = true;
            invoiceMainDeleteButton.Enabled = true;
            toolboxDeleteButton.Enabled = true;
            invoiceMainCancelButton.Enabled = false;
            toolboxCancelButton.Enabled = false;
         }
      }
      // End : Listele---------

      /// <summary>
      /// Programdaki banner listesindeki resimleri getirir
      /// xml/bannerList.xml dosyası okunur
      /// </summary>
      private void loadBannerFromInternet()
      {
         // Reads the banner list from the address in the bannerListUrl setting and loads each
         // banner entry sized 728 by 90 for page invoiceMain into the picture box, which has that
         // size. A later match replaces the picture and the click address, and each match attaches
         // another click handler. Any failure while reading is swallowed, leaving whatever was
         // loaded so far.
         String bannerListXmlPath = Properties.Settings.Default.bannerListUrl;

         XmlTextReader bannerXmlReader = new XmlTextReader(bannerListXmlPath);
         // DTDs are refused, so a list with a DOCTYPE stops the read with an exception, which the
         // catch below swallows.
         bannerXmlReader.DtdProcessing = DtdProcessing.Prohibit;
            try
            {
               while (bannerXmlReader.Read())
               {
                  if (bannerXmlReader.Name.Equals("banner"))
                  {
                     String bannerWidth = bannerXmlReader.GetAttribute("width");
                     String bannerHeight = bannerXmlReader.GetAttribute("height");
                     String bannerPageName = bannerXmlReader.GetAttribute("pageName");
                     String bannerImageUrl = bannerXmlReader.GetAttribute("imageUrl");
                     String bannerTargetUrl = bannerXmlReader.GetAttribute("targetUrl");

                     if (bannerWidth.ToString() == "728" && bannerHeight.ToString() == "90" && bannerPageName.ToString() == "invoiceMain")
                     {
                        bannerArea_1.Load(bannerImageUrl);
                        bannerClickUrl = bannerTargetUrl;
                        bannerArea_1.Click += new EventHandler(bannerArea_1_Click);
                     }
                  }
               }
            }
            catch
            {
            }
            finally
            {
               // Each open reader holds one of the two connections to the banner host.
               bannerXmlReader.Close();
            }
      }
      private void bannerArea_1_Click(object sender, EventArgs e)
      {
         // Opens the banner's target with the system's handler, but only for an absolute http or
         // https address; any other text is ignored.
         Uri bannerUri;
         if (Uri.TryCreate(bannerClickUrl, UriKind.Absolute, out bannerUri) &&
             (bannerUri.Scheme == Uri.UriSchemeHttp || bannerUri.Scheme == Uri.UriSchemeHttps))
         {
            try
            {
               System.Diagnostics.Process.Start(bannerClickUrl);
            }
            catch (System.ComponentModel.Win32Exception)
            {
               // Mono on Linux finds no handler for an address itself; xdg-open opens it there.
               System.Diagnostics.Process.Start("xdg-open", bannerClickUrl);
            }
         }
      }

      // start : Düzenle
      private void invoiceMainEditButton_Click(object sender, EventArgs e)
      {
         // Switches from viewing to editing the loaded invoice: edit buttons, an unlocked form,
         // and invoiceEditMode on, which makes grid changes mark their lines for the save.
         invoiceButtonActivity("editMode");
         lockFormOpen(true);
         globalVars.invoiceEditMode = true;

         // In buy mode the movement kind stays locked; the edit save does not write
         // invoiceBuyAction to the header, and lines added now use the loaded choice.
         if (globalVars.invoiceMainAction == "buy")
         {
             invoiceBuyAction.Enabled = false;
         }
      }

      // start : Vazgeç
      private void invoiceMainCancelButton_Click(object sender, EventArgs e)
      {
         // Acts only in edit mode: it discards the grid changes by reloading the invoice from the
         // database. invoiceEditMode is still true while loadInvoiceData runs and is cleared after
         // it.
         if (globalVars.invoiceEditMode == true)
         {
            invoiceButtonActivity("editModeCancel");
            lockFormOpen(false);
            loadInvoiceData();
            globalVars.invoiceEditMode = false;
         }
      }

      // start : Sil
      private void invoiceMainDeleteButton_Click(object sender, EventArgs e)
      {
         // Deletes the selected invoice after confirmation, in one transaction: the header, then
         // each line with its stock movement, rebuilding the product's counts after each line.
         // With no invoice selected nothing happens.
         DialogResult userActionDelete;
         userActionDelete = MessageBox.Show("Faturayı silmek istediğinize eminmisiniz?\nBu işlem daha sonra geri alınamaz.", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
         if (userActionDelete == DialogResult.Yes)
         {
            if (globalVars.invoiceSelectedId > 0)
            {
               connection.Open();
               SQLiteTransaction myTransaction = connection.BeginTransaction();
               SQLiteCommand deleteInvoiceCommand = new SQLiteCommand("DELETE FROM invoiceMaster WHERE id = @WH_id " , connection);
               deleteInvoiceCommand.Parameters.AddWithValue("@WH_id", globalVars.invoiceSelectedId);

               try
               {
                  deleteInvoiceCommand.ExecuteNonQuery();
                  SQLiteCommand selectInvoiceDetailCommand = new SQLiteCommand("SELECT id, productId FROM invoiceDetail WHERE masterId = @WH_masterId ", connection);
                  selectInvoiceDetailCommand.Parameters.AddWithValue("@WH_masterId", globalVars.invoiceSelectedId);
                  SQLiteDataReader selectInvoiceDetailCommandData = selectInvoiceDetailCommand.ExecuteReader();

                  // ürün id'leri tutuluyor
                  while (selectInvoiceDetailCommandData.Read())
                  {
                     SQLiteCommand deleteInvoiceDetailCommand = new SQLiteCommand("DELETE FROM invoiceDetail WHERE id = @WH_id ", connection);
                     deleteInvoiceDetailCommand.Parameters.AddWithValue("@WH_id", Convert.ToInt32(selectInvoiceDetailCommandData["id"])); 
                     deleteInvoiceDetailCommand.ExecuteNonQuery();
                     SQLiteCommand deleteStockActionCommand = new SQLiteCommand("DELETE FROM stockAction WHERE invoiceMasterId = @WH_invoiceMasterId AND invoiceDetailId = @WH_invoiceDetailId ", connection);
                     deleteStockActionCommand.Parameters.AddWithValue("@WH_invoiceMasterId", globalVars.invoiceSelectedId);
                     deleteStockActionCommand.Parameters.AddWithValue("@WH_invoiceDetailId", Convert.ToInt32(selectInvoiceDetailCommandData["id"]));
                     deleteStockActionCommand.ExecuteNonQuery();
                     // Each line's product is rebuilt right after its movement is removed; a
                     // product on two lines is rebuilt twice, ending with both movements gone.
                     rebuildStockSize(Convert.ToInt32(selectInvoiceDetailCommandData["productId"]));
                  }
                  selectInvoiceDetailCommandData.Close();
                  // The form is cleared once, after every line is gone; an invoice without lines
                  // is cleared too.
                  invoiceButtonActivity("new");
                  createCleanForm();
                  lastStatusDesc.Text = "Silindi, Yeni kayıt bekliyor";
                  // The commit follows the form reset; createCleanForm's number query ran inside
                  // the transaction and already saw the invoice gone.
                  myTransaction.Commit();

               }
               catch (SQLiteException exDeleteInvoiceCommand)
               {
                  // Nothing of the invoice is deleted when one statement fails.
                  myTransaction.Rollback();
                  MessageBox.Show(exDeleteInvoiceCommand.Message);
               }
              connection.Close();
               // The selection is cleared whether the delete committed or rolled back.
               globalVars.invoiceSelectedId = 0;
            }
         }
      }

      private void invoiceMain_FormClosing(object sender, FormClosingEventArgs e)
      {
         // Resets the shared globals so the next invoice form opens in add mode with no selected
         // invoice.
         connection.Close();
         globalVars.invoiceEditMode = false;
         globalVars.invoiceSelectedId = 0;
      }

      // start : Hızlı Ürün Ekleme
      private void speedAddButton_Click(object sender, EventArgs e)
      {
          // Quick add works only while the grid is enabled, that is while adding or editing. Both
          // the dialog's button and its Enter key run speedAddApply_Click, which does not close
          // the dialog, so several products can be added in one session; closing it clears
          // invoiceSpeedAddShow.
          if (invoiceSellDetail.Enabled == true)
          {
              invoiceSpeedAddShow = true;
              invoiceSpeedAdd speedAdd = new invoiceSpeedAdd();
              speedAdd.button1.Click += new EventHandler(speedAddApply_Click);
              speedAdd.KeyDown += invoiceSpeedAdd_KeyDownB;
              speedAdd.FormClosing += new FormClosingEventHandler(speedAddButton_Close);
              speedAdd.ShowDialog();
              speedAdd.DialogResult = DialogResult.Yes;
          }
      }

      private void speedAddApply_Click(object sender, EventArgs e)
      {
         // Needs a non-empty barcode and a quantity above zero in the quick-add globals; otherwise
         // nothing is added.
         if (globalVars.invoiceAddSpeedBarcode != "" &&
             globalVars.invoiceAddSpeedQuantity > 0)
         {
            // Count − 1 is the last row, which is the new row whenever adding rows is switched on.
            int rowIndex = invoiceSellDetail.Rows.Count - 1;
            if (rowIndex == invoiceSellDetail.NewRowIndex)
            {
               // As in invoiceCellDetail_DoubleClick: Mono keeps a current new row as the new row.
               invoiceSellDetail.CurrentCell = null;
               invoiceSellDetail.AllowUserToAddRows = false;
               invoiceSellDetail.Rows.Add();
               invoiceSellDetail.AllowUserToAddRows = true;
            }

            // The code is written first because it triggers findProduct, which sets the quantity
            // to 1. The next line then writes the entered quantity over it. If the lookup merges
            // this row into an existing one, mergeRows adds invoiceAddSpeedQuantity instead of
            // that 1, and the row is gone: rowIndex is then the new row, which is left alone.
            invoiceSellDetail.Rows[rowIndex].Cells["productCode"].Value = globalVars.invoiceAddSpeedBarcode;
            if (rowIndex != invoiceSellDetail.NewRowIndex)
            {
               invoiceSellDetail.Rows[rowIndex].Cells["productQuantity"].Value = globalVars.invoiceAddSpeedQuantity.ToString();
            }

            // Selection returns to the new row's code cell for the next entry.
            invoiceSellDetail.Rows[invoiceSellDetail.NewRowIndex].Cells["productCode"].Selected = true;
         }
      }

      /// <summary>
      /// Kaydet butonlarında stok eksiye geçen ürünler tekrar kontrol ediliyor
      /// </summary>
      private bool checkNegativeStockList()
      {
         // Checks each line with a product, code and total against its card's stock and, if any
         // would go below zero, lists them and asks whether to save anyway. Returns true only when
         // there are shortages and the user answers No. Example: a line of 5 on a product with
         // stock 3 is listed with Durum :: -2 and its one-based line number.
         bool returnStatus = false;
         String checkNegativeMessage = "Stokğu eksiye geçen ürünler var devam edilsinmi?\n";
         int rowSize = invoiceSellDetail.Rows.Count;
         if (rowSize > 1)
         {
            for (int i = 0; i < rowSize; i++)
            {
               if (invoiceSellDetail.Rows[i].Cells["productId"].Value != null &&
                   invoiceSellDetail.Rows[i].Cells["productCode"].Value != null &&
                   invoiceSellDetail.Rows[i].Cells["productPriceTotal"].Value != null)
               {
                  int productId = Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productId"].Value);
                  int productQuantity = Convert.ToInt32(invoiceSellDetail.Rows[i].Cells["productQuantity"].Value);
                  String productName = invoiceSellDetail.Rows[i].Cells["productName"].Value.ToString();
                  String productCode = invoiceSellDetail.Rows[i].Cells["productCode"].Value.ToString();
                  int negativeRow = checkNegativeStock(productId, productQuantity);
                  if (negativeRow > 0)
                  {
                     returnStatus = true;
                     checkNegativeMessage += "\n* [ " + productCode + " ]" + productName + ", Satır :: " + (i + 1) + ", Durum :: -" + negativeRow;
                  }
               }
            }

            if (returnStatus == true)
            {
               DialogResult userAction;
               userAction = MessageBox.Show(checkNegativeMessage, "Bilgilendirme", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
               if (userAction == DialogResult.Yes)
               {
                  returnStatus = false;
               }
            }
         }
         return returnStatus;
      }
      private int checkNegativeStock(int stockId, int stockActionSize)
      {
         // Returns how far a quantity exceeds the card's current stock, or 0 when it fits or the
         // card is missing: 5 against 3 gives 2, and 3 against 3 gives 0. Errors are swallowed and
         // give 0. The connection is opened and closed here, so this runs before the save opens
         // it.
         int negativeRowOut = 0;
         connection.Open();

         SQLiteCommand checkStockCommand = new SQLiteCommand( "SELECT stock FROM stock WHERE id = @WH_id " , connection);
         checkStockCommand.Parameters.AddWithValue("@WH_id", stockId);
         SQLiteDataReader checkStockCommandData = null;

         try
         {
            checkStockCommandData = checkStockCommand.ExecuteReader();
            checkStockCommandData.Read();

            if (checkStockCommandData.HasRows && stockActionSize > Convert.ToInt32(checkStockCommandData["stock"]))
            {
               negativeRowOut = stockActionSize - Convert.ToInt32(checkStockCommandData["stock"].ToString());
            }

            checkStockCommandData.Close();
         }
         catch
         {
         }

         connection.Close();
         return negativeRowOut;
      }

      private void speedAddButton_Close(object sender, FormClosingEventArgs e)
      {
         // Runs as the quick-add dialog closes, so later merges take their quantity from the
         // merged row again.
         invoiceSpeedAddShow = false;
      }

      private void invoiceSpeedAdd_KeyDownB(object sender, KeyEventArgs e)
      {
         // Enter on the quick-add dialog applies the entry just as its button does.
         if (e.KeyCode == Keys.Enter)
         {
            speedAddApply_Click(sender, e);
         }
      }
   }
}
