/*
 * Defines four log levels and a logger whose Write joins a timestamp, the level name and seven
 * caller fields into one line. Write appends that line under a lock and creates the data folder
 * first when it is missing.
 */
using System;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon.AppLogCtrl
{
    /// <summary>
    /// ログレベル
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Levels are written by name through level.ToString(), so renaming a member changes the
        /// text in the log.
        /// </summary>
        DEBUG = 0,
        INFO,
        WARNING,
        ERROR,
    }

    /// <summary>
    /// アプリケーションログ. Each Write appends one tab-separated line to AppLog.log in SharedInstance.DataPath.
    /// </summary>
    public class AppLog
    {
        private readonly object m_Lock = new object();

        /// <summary>
        /// ログファイル
        /// </summary>
        public string FilePath
        {
            get { return Path.Combine(SharedInstance.DataPath, "AppLog.log"); }
        }

        /// <summary>
        /// ログを1行書き込む
        /// </summary>
        public void Write(LogLevel level, string model, string ipAddress, string processName, string threadId, string classInfo, string logText, string logAddText)
        {
            // Null fields join as empty text. A field holding a tab or a newline would shift the
            // columns or split the line.
            string line = string.Join("\t", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"), level.ToString(), model, ipAddress,
                                      processName, threadId, classInfo, logText, logAddText);
            // The lock only orders writes made through this instance; other AppLog instances or
            // processes are not held off.
            lock (m_Lock)
            {
                Directory.CreateDirectory(SharedInstance.DataPath);
                File.AppendAllText(FilePath, line + Environment.NewLine, Encoding.UTF8);
            }
        }
    }
}
