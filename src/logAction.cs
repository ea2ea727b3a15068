/*
 * Appends an error entry to log/log.txt, relative to the working directory: a header with the
 * given type and the current local time and date, then the message between two dashed lines.
 */
using System;
using System.IO;


namespace NordeRix
{
    class logAction
    {
        public void LogWrite(String message, String type)
        {
            using (StreamWriter w = File.AppendText("log/log.txt"))
            {
                Log(message, type, w);
            }
        }
        public static void Log(string logMessage, string type, TextWriter w)
        {
            w.Write("\r\nHata kaydı [" + type + "] : ");
            w.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString());
            w.WriteLine("--------------------------------------------------");
            w.WriteLine("{0}", logMessage);
            w.WriteLine("--------------------------------------------------");
        }
    }
}
