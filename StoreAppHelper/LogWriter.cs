/*
 * Appends each exception's full text, headed by a UTC timestamp line, to a log file named after
 * the assembly that called the logger.
 */
namespace StoreAppHelper
{
    using System;
    using System.IO;
    using System.Reflection;

    internal static class LogWriter
    {
        public static void WriteExceptionToLog(Exception ex)
        {
            string path = Assembly.GetCallingAssembly().Location;
            // Swaps the last three characters for "log", so "App.exe" becomes "App.log".
            path = path.Substring(0, path.Length - 3) + "log";

            // Opening with append set to true keeps earlier entries.
            using (var sw = new StreamWriter(path, true))
            {
                sw.WriteLine("--- " + DateTime.UtcNow);
                sw.WriteLine(ex.ToString());
            }
        }
    }
}
