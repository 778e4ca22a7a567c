/*
 * Appends exception entries to one log file for the act-index code through a single shared
 * instance. The path is fixed when the instance is created, and a static lock keeps appends from
 * several threads from mixing lines in one process.
 */
using System;
using System.IO;

namespace TALLEREN.ActCommon.ActLog
{
    /// <summary>
    /// 活动索引访问日志：写入程序目录下的 ActLog.log
    /// </summary>
    public class IHDEventLog
    {
        private static readonly IHDEventLog m_clsInstance = new IHDEventLog();
        private static readonly object m_objLock = new object();
        private string m_strLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ActLog.log");

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static IHDEventLog Instance
        {
            get { return m_clsInstance; }
        }

        /// <summary>
        /// 记录异常
        /// </summary>
        /// <param name="strSource">出处</param>
        /// <param name="ex">异常</param>
        public void WriteLog(string strSource, Exception ex)
        {
            lock (m_objLock)
            {
                // Each entry is a timestamp, the source and the exception's full ToString text,
                // followed by a newline.
                File.AppendAllText(m_strLogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}{3}", DateTime.Now, strSource, ex, Environment.NewLine));
            }
        }
    }
}
