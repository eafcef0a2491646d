/*
 * Appends an exception's full text, headed by a UTC timestamp line, to a log file beside the
 * calling assembly.
 */
using System;
using System.IO;
using System.Reflection;

namespace SteamHelper
{
    static class LogWriter
    {
        public static void WriteExceptionToLog(Exception ex)
        {
            string path = Assembly.GetCallingAssembly().Location;
            // Replaces the last three characters with "log", so App.exe becomes App.log.
            path = path.Substring(0, path.Length - 3) + "log";

            // Append mode keeps earlier entries.
            using(var s = new StreamWriter(path, true))
            {
                s.WriteLine("--- " + DateTime.UtcNow);
                s.WriteLine(ex.ToString());
            }
        }
    }
}
