/*
 * Appends timestamped entries to a fixed text file under the shared program data folder, and
 * constructing an instance writes its first message at once. LogWrite opens the file in append
 * mode for each message and hands the writer to Log. Failures to open or write are caught rather
 * than passed to the caller.
 */
using System;
using System.IO;
using System.Reflection;

namespace PalidinMiddleWare.Utils
{
    public class LogWriterMW
    {
        private string m_exePath = @"C:\ProgramData\PALIDIN\Logs";
        public LogWriterMW(string logMessage)
        {
            LogWrite(logMessage);
        }
        public void LogWrite(string logMessage)
        {

            m_exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            try
            {
                using (StreamWriter w = File.AppendText("C:\\ProgramData\\PALIDIN\\Logs\\MiddleWareLog.txt"))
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
                // Each entry begins with a CRLF, so the line break comes before an entry rather
                // than after it, and the last entry in the file has no trailing newline.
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
