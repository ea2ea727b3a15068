/*
 * Main turns on visual styles, runs startUp, then runs the login form as the main window. startUp
 * creates the working folders, builds the schema when the database has no tables, and records
 * whether a network is available.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Data.SQLite;

namespace NordeRix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // startUp finishes before the login form is constructed, so the folders and tables
            // exist before that form is built.
            startUp();
            Application.Run(new loginForm());
        }

        /// <summary>
        /// Makes the log and upload folders, applies schema.sql to a database without tables and
        /// checks the network for the online parts.
        /// </summary>
        internal static void startUp()
        {
            Directory.CreateDirectory("log");
            Directory.CreateDirectory("upload");
            SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");
            connection.Open();
            SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' ", connection);
            // The schema script runs only when sqlite_master lists zero tables, so a database with
            // even one table is left untouched.
            if (Convert.ToInt32(command.ExecuteScalar()) == 0)
            {
                // schema.sql is looked up next to the executable, while the folders above are
                // created relative to the current working directory.
                command = new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")), connection);
                command.ExecuteNonQuery();
            }
            connection.Close();
            // Network availability is read once, at startup.
            globalVars.internetConnection = NetworkInterface.GetIsNetworkAvailable();
        }

    }
}
