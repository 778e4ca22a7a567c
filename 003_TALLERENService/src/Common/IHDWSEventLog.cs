/*
 * Writes service log lines to a file read from config once, when the class is first used. Each
 * WriteLog overload builds its own text and passes it to Write, which adds a timestamp and newline
 * under a lock. The level is read from the LogLevel setting.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using TALLEREN.DataModel;

namespace TALLEREN.ActCommon
{
    /// <summary>
    /// 服务日志：级别取自 LogLevel 设定，写入 LogPath 设定的文件（缺省为程序目录下的 TALLERENService.log）
    /// </summary>
    public static class IHDWSEventLog
    {
        /// <summary>
        /// 日志级别
        /// </summary>
        public static eLogLevel m_eLogLevel = ParseLevel(ConfigurationManager.AppSettings["LogLevel"]);

        private static readonly object m_objLock = new object();
        /// <summary>
        /// Taken once from LogPath; when that setting is absent, the file goes in the program's
        /// base directory.
        /// </summary>
        private static readonly string m_strLogFile = ConfigurationManager.AppSettings["LogPath"]
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TALLERENService.log");

        private static eLogLevel ParseLevel(string strLevel)
        {
            eLogLevel eLevel;
            // Enum.TryParse fails on a null string, so a missing setting also falls to ERROR.
            return Enum.TryParse(strLevel, true, out eLevel) ? eLevel : eLogLevel.ERROR;
        }

        private static void Write(string strLine)
        {
            // The static lock lets only one thread at a time append within this process.
            lock (m_objLock)
            {
                File.AppendAllText(m_strLogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, strLine, Environment.NewLine));
            }
        }

        /// <summary>
        /// 记录耗时
        /// </summary>
        public static void WriteLog(string strMessage, long lElapsedMilliseconds, string strSource, eLogLevel eLevel)
        {
            // For example ("Query", 42, "Svc", DEBUG) writes "[DEBUG] Query 42ms Svc" after the
            // timestamp.
            Write(string.Format("[{0}] {1} {2}ms {3}", eLevel, strMessage, lElapsedMilliseconds, strSource));
        }

        /// <summary>
        /// 记录异常
        /// </summary>
        public static void WriteLog(Exception clsException, eLogLevel eLevel, string strSource, string strClientID)
        {
            Write(string.Format("[{0}] client {1} {2} {3}", eLevel, strClientID, strSource, clsException));
        }

        /// <summary>
        /// 记录消息
        /// </summary>
        public static void WriteLog(string strMessage)
        {
            Write(strMessage);
        }

        /// <summary>
        /// 记录带类别的消息
        /// </summary>
        public static void WriteLog(string strMessage, EventLogEntryType eType)
        {
            Write(string.Format("[{0}] {1}", eType, strMessage));
        }

        /// <summary>
        /// 记录 CA 异常
        /// </summary>
        public static void WriteCALog(Exception clsException, eLogLevel eLevel, string strSource)
        {
            Write(string.Format("[{0}] CA {1} {2}", eLevel, strSource, clsException));
        }
    }
}
