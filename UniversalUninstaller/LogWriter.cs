/*
 * Appends a UTC-timestamped message to a log file beside the calling assembly, printing to the
 * console if writing fails.
 */
using System;
using System.IO;
using System.Reflection;

namespace UniversalUninstaller {
	internal static class LogWriter {
		public static void WriteMessageToLog ( string message ) {
			try {
				// The last three characters are replaced next, so "app.dll" becomes "app.log".
				string logFile = Assembly.GetCallingAssembly ().Location;
				// Swap file extension:
				logFile = logFile [ ..^ 3 ] + "log";
				// Append mode keeps earlier entries across calls.
				using ( StreamWriter logStream = new( logFile, true ) ) {
					logStream.WriteLine ( "--- " + DateTime.UtcNow.ToString () );
					logStream.WriteLine ( message );
				}
			}
			catch ( Exception ex ) {
				Console.WriteLine ( $"Failed to write to log file:\n{ex}" );
			}
		}
	}
}
