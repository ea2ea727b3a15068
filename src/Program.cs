using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Windows;
using NordeRix;

namespace NordeRix
{
    static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The login form is the main form; closing it ends the application.
            Application.Run(new loginForm());
        }

    }
}
