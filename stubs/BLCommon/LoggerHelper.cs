// Stand-in for the maker's common library BLCommon (LoggerHelper): time-stamped entries appended
// to one log file per day.
using System;
using System.IO;

namespace BLCommon
{
    /// <summary>
    /// Appends entries to &lt;path&gt;Log_yyyyMMdd.txt. Logging never throws.
    /// </summary>
    public static class LoggerHelper
    {
        private static readonly object Sync = new object();
        private static string logPath = AppDomain.CurrentDomain.BaseDirectory;

        public static void SetLogPath(string path)
        {
            logPath = path;
        }

        public static void Log(string message)
        {
            Write(message);
        }

        /// <summary>
        /// Also the extension ex.Log().
        /// </summary>
        public static void Log(this Exception ex)
        {
            Log(ex, "");
        }

        /// <summary>
        /// Writes the text, then the exception's type, message and stack (inner exceptions
        /// included).
        /// </summary>
        public static void Log(Exception ex, string message)
        {
            Write(ex == null ? message : message + Environment.NewLine + ex);
        }

        private static void Write(string text)
        {
            try
            {
                string folder = IOHelper.ToLocalPath(string.IsNullOrEmpty(logPath) ? AppDomain.CurrentDomain.BaseDirectory : logPath);
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, "Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                lock (Sync)
                {
                    File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
