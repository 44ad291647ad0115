// Stand-in for LogFile of BusCom, the maker's common library, which is not served: appends each
// line to a dated log file, Log/yyyyMMdd.log beside the program.
using System;
using System.IO;

namespace BusCom
{
    public class LogFile
    {
        private static readonly object gate = new object();

        public void WriteLogEvent(string message)
        {
            Write("EVENT", message);
        }

        public void WriteLogError(string message)
        {
            Write("ERROR", message);
        }

        private static void Write(string kind, string message)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            lock (gate)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("HH:mm:ss.fff") + " [" + kind + "] " + message + Environment.NewLine);
            }
        }
    }
}
