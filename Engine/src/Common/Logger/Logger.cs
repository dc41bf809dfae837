using System;
using System.Diagnostics;
using System.IO;

namespace Common.Logger
{
    /// <summary>
    /// Log of the SDK and its pipe layer. Each entry is appended to
    /// CommonApplicationData\Drarimex\Logs\Engine.SDK.log and written to Trace. Logging never throws.
    /// </summary>
    public static class Logger
    {
        public static readonly string LogFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Drarimex", "Logs", "Engine.SDK.log");

        private static readonly object fileLock = new object();

        public static void Log(LogLevel level, string message = null, Exception ex = null)
        {
            string entry = $"{DateTime.Now:yyyy-MM-ddTHH:mm:ss.fff} [{level}] {message}{(ex == null ? "" : Environment.NewLine + ex)}";
            Trace.WriteLine(entry);
            try
            {
                lock (fileLock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                    File.AppendAllText(LogFile, entry + Environment.NewLine);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Unable to write to " + LogFile + ": " + e.Message);
            }
        }
    }
}
