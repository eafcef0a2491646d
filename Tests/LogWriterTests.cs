/*
 * Checks that the three log writers append to one shared log file named after the test assembly,
 * and that when the log cannot be opened only the message writer reports the failure on the
 * console while the other two throw.
 */
using System;
using System.IO;
using Xunit;

// Both tests use the log beside the test assembly, so they stay in one class and run one after the other.
public class LogWriterTests
{
    /// <summary>
    /// ChangeExtension swaps the assembly's extension, so a Tests.dll location gives Tests.log in
    /// the same folder.
    /// </summary>
    static readonly string LogFile = Path.ChangeExtension(typeof(LogWriterTests).Assembly.Location, "log");

    [Fact]
    public void MessageAndExceptionsAreAppendedInOrder()
    {
        File.Delete(LogFile);
        try
        {
            SteamHelper.LogWriter.WriteExceptionToLog(new Exception("steam"));
            UniversalUninstaller.LogWriter.WriteMessageToLog("a message");
            StoreAppHelper.LogWriter.WriteExceptionToLog(new Exception("store"));

            string[] lines = File.ReadAllLines(LogFile);
            // Each call adds a "--- " line followed by its text, so three calls give six lines.
            Assert.Equal(6, lines.Length);
            Assert.All(new[] { lines[0], lines[2], lines[4] }, line => Assert.StartsWith("--- ", line));
            Assert.Equal("System.Exception: steam", lines[1]);
            Assert.Equal("a message", lines[3]);
            Assert.Equal("System.Exception: store", lines[5]);
        }
        finally
        {
            File.Delete(LogFile);
        }
    }

    [Fact]
    public void UnwritableLogIsReportedOnlyByMessageWriter()
    {
        // A directory at the log path makes every attempt to open it as a file fail.
        Directory.CreateDirectory(LogFile);
        // Console.Out is restored in the finally block so later output reaches the real console
        // again.
        TextWriter console = Console.Out;
        try
        {
            var output = new StringWriter();
            Console.SetOut(output);
            UniversalUninstaller.LogWriter.WriteMessageToLog("lost");
            Assert.StartsWith("Failed to write to log file:", output.ToString());

            Assert.ThrowsAny<Exception>(() => SteamHelper.LogWriter.WriteExceptionToLog(new Exception("x")));
            Assert.ThrowsAny<Exception>(() => StoreAppHelper.LogWriter.WriteExceptionToLog(new Exception("x")));
        }
        finally
        {
            Console.SetOut(console);
            Directory.Delete(LogFile);
        }
    }
}
