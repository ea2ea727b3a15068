/*
 * Gives every test a fresh SQLite database built by the program's own startup, with a logged-in
 * user. It also provides helpers that query that database, find controls by name, invoke private
 * handlers and answer modal dialogs. Test parallelization is turned off for the whole assembly,
 * because every test writes to the static globalVars fields and shares the WinForms message loop.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NordeRix.Tests
{
    /// <summary>
    /// Each test starts the way the program does, on a database of its own, logged in as the
    /// first user.
    /// </summary>
    public abstract class programTest
    {
        protected programTest()
        {
            // A new GUID, written as 32 hex digits, names a new file for each test, so no test
            // sees another test's data.
            globalVars.SQLiteDbSource = "Source=test-" + Guid.NewGuid().ToString("N") + ".sqlite;";
            Program.startUp();
            // These are set after startUp, so they override whatever startup left in place.
            globalVars.internetConnection = false;
            globalVars.memId = "1";
            globalVars.memUserName = "admin";
            globalVars.invoiceEditMode = false;
            globalVars.invoiceSelectedId = 0;
        }

        protected static object scalar(string text, params object[] values)
        {
            // "Data " plus "Source=…;" makes "Data Source=…;", followed by the password part of
            // the connection string.
            using (SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword))
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand(text, connection);
                for (int i = 0; i < values.Length; i++)
                {
                    // The values are bound in order as @p0, @p1 and so on, so SQL text refers to
                    // them by position.
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Converts the first column of the first row to a long. COUNT results and single numeric
        /// columns are both read this way.
        /// </summary>
        protected static long count(string text, params object[] values)
        {
            return Convert.ToInt64(scalar(text, values));
        }

        /// <summary>A product whose stock came in by a transfer (Devir).</summary>
        protected static void addProduct(string code, string barcode, double priceBuy, double priceSell, int stock, int taxRate = 18)
        {
            // @p6 is used twice, so stock and stockIn start at the same quantity.
            scalar("INSERT INTO stock (code, barcode, productName, taxRate, priceBuy, priceSell, stock, stockIn) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p6)",
                   code, barcode, "Ürün " + code, taxRate, priceBuy, priceSell, stock);
            // MAX(id) picks the row just inserted, and that row's quantity is both the amount
            // added and the amount after the movement.
            scalar("INSERT INTO stockAction (stockId, src, act, quantityAdd, quantityAfterAction) VALUES ((SELECT MAX(id) FROM stock), 'transfer', 'in', @p0, @p0)", stock);
        }

        protected static void addAccount(string code, string companyName)
        {
            scalar("INSERT INTO account (code, companyName) VALUES (@p0, @p1)", code, companyName);
        }

        protected static T control<T>(Control form, string name) where T : Control
        {
            // Searches child controls at every depth. Single throws if the name matches no control
            // or more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static void call(object target, string name, params object[] arguments)
        {
            // Finds a private instance method by name, so event handlers can be run with hand-made
            // sender and event arguments.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
        }

        /// <summary>
        /// Runs the action; each modal form that opens meanwhile, a message box included, goes to
        /// handle, and one still open after it is answered with answer. Returns the forms seen.
        /// </summary>
        protected static List<Form> modal(Action action, Action<Form> handle = null, DialogResult answer = DialogResult.Yes)
        {
            List<Form> seen = new List<Form>();
            Exception failure = null;
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            // A WinForms timer ticks on the UI thread, so it keeps firing while a dialog's own
            // message loop runs inside action.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Forms open before the call, and forms already handled, are skipped, so each
                    // new dialog is handled once.
                    if (form.Modal && form.Visible && !seen.Contains(form) && !before.Contains(form))
                    {
                        seen.Add(form);
                        try
                        {
                            handle?.Invoke(form);
                        }
                        catch (Exception error)
                        {
                            // Only the first error is kept. It is thrown after action returns,
                            // because throwing inside the tick would not reach the test.
                            failure = failure ?? error;
                        }
                        if (form.Visible && !form.IsDisposed)
                        {
                            // Setting DialogResult on a modal form closes it, which lets the
                            // blocked action go on.
                            form.DialogResult = answer;
                        }
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new Exception("In a dialog: " + failure.Message, failure);
            }
            return seen;
        }

        protected static bool isMessage(Form form)
        {
            // Matches on the type name alone, the name of the form the runtime shows for a message
            // box.
            return form.GetType().Name == "MessageBoxForm";
        }
    }
}
