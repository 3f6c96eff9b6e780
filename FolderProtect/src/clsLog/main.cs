using System;
using System.IO;

namespace clsLog
{
    public class main
    {
        public enum LogType { Error, Information, Warning }

        private static readonly object logLock = new object();

        /// <summary>
        /// Appends "yyyy-MM-dd HH:mm:ss.fff [Type] message" to the log file in the product's data
        /// folder. Logging never throws; a line that cannot be written is dropped.
        /// </summary>
        public static void WriteLogFile(string szMessage, LogType logType)
        {
            try
            {
                string szLogFile = Path.Combine(clsGlobal.clsGlobal.g_ProgramDataProdFolder, "ScreenWatermark.log");
                string szLine = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, logType, szMessage, Environment.NewLine);
                lock (logLock)
                {
                    File.AppendAllText(szLogFile, szLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
