/*
 * Appends timestamped entries to one fixed log file. Each LogWrite opens the file for append,
 * writes one entry through Log and closes it again, so no handle stays open between calls.
 * Failures are swallowed, so logging never stops the caller.
 */
using System;
using System.IO;

namespace PalidinResources.Utils
{
    /// <summary>
    /// Appends log entries to the updater's log file (the same format as the middleware's LogWriterMW).
    /// </summary>
    public class LogWriter
    {
        public LogWriter(string logMessage)
        {
            LogWrite(logMessage);
        }

        public void LogWrite(string logMessage)
        {
            try
            {
                using (StreamWriter w = File.AppendText("C:\\ProgramData\\PALIDIN\\Logs\\UpdaterLog.txt"))
                {
                    Log(logMessage, w);
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Error");
            }
        }

        public void Log(string logMessage, TextWriter txtWriter)
        {
            try
            {
                // Each entry starts with a line break rather than ending with one, so the last
                // entry has no trailing newline.
                txtWriter.Write("\r\nLog Entry : ");
                txtWriter.Write("{0} {1}", DateTime.Now.ToLongTimeString(),
                    DateTime.Now.ToLongDateString());
                txtWriter.Write("  :{0}", logMessage);
            }
            catch (Exception)
            {
            }
        }
    }
}
