/*
 * Shared base for the service client classes: it builds one CIHDActConfig from m_strConfigPath on
 * first use, closes or aborts WCF channels, and decides after a failed call whether the caller may
 * retry. Subclasses call a service inside a loop of Config.nConnectCount attempts. Each failure
 * goes to AgainConnect with its attempt index, and AgainConnect either returns, which allows a
 * retry, or throws CIHDWSException. The last channel is then released with DisconnectWcf.
 */
using System;
using System.ServiceModel;
using TALLEREN.ActCommon.ActLog;

namespace TALLEREN.IHDASAccess
{
    /// <summary>
    /// ActHDActIndex访问基类
    /// </summary>
    public class CIHDActBase
    {
        /// <summary>
        /// 配置文件
        /// </summary>
        protected CIHDActConfig m_clsSettings = null;
        /// <summary>
        /// 配置路径
        /// </summary>
        protected string m_strConfigPath = string.Empty;

        /// <summary>
        /// 配置文件
        /// </summary>
        public CIHDActConfig Config
        {
            get
            {
                // Created on first access and kept. The path is copied into the config at that
                // moment, so a later change to m_strConfigPath does not reach it. With the default
                // empty path, settings come from appSettings.
                if (m_clsSettings == null)
                {
                    m_clsSettings = new CIHDActConfig(m_strConfigPath);
                }
                return m_clsSettings;
            }
        }
        /// <summary>
        /// 配置文件路径
        /// </summary>
        public string ConfigPath 
        {
            get
            {
                return m_strConfigPath;
            }
        }

        /// <summary>
        /// 记录异常日志
        /// </summary>
        /// <param name="ex">异常</param>
        internal void AddErrorLog(Exception ex)
        {
        }
        /// <summary>
        /// 释放通讯通道
        /// </summary>
        /// <param name="client">WCF客户端通信通道</param>
        public void DisconnectWcf(ICommunicationObject client)
        {
            if (client==null)
            {
                return;
            }
            try
            {
                // Close on a faulted channel throws, so a faulted channel is aborted instead.
                if (client.State != CommunicationState.Faulted)
                {
                    client.Close();
                }
                else
                {
                    client.Abort();
                }
            }
            catch
            {
                // If Close itself fails, for example on a timeout, Abort still tears the channel
                // down and the method returns without throwing.
                client.Abort();
            }
        }
        /// <summary>
        /// 重连方法
        /// </summary>
        /// <param name="ex">异常</param>
        /// <param name="nAttempt">循环变量</param>
        internal void AgainConnect(Exception ex,int nAttempt)
        {
            // A retry is allowed only when AgainConnect is enabled and this is not the last
            // attempt. With ConnectCount 3, attempts 0 and 1 may return here, while attempt 2
            // always throws.
            if (Config.bAgainConnect && nAttempt < Config.nConnectCount - 1)
            {
                // Only messages matching these connection or thread-abort texts count as
                // transient. Any other message ends the retries at once.
                if (ex.Message.Contains("ORA-12571")
                    || ex.Message.Contains("ORA-02399")
                    || ex.Message.Contains("503")
                    || ex.Message.ToLower().Contains("the underlying connection was closed")
                    || ex.Message.Contains("基础连接已经关闭")
                    || ex.Message.Contains("正在中止线程"))
                {
                    AddErrorLog(ex);
                }
                else
                {
                    throw new CIHDWSException(ex.Message);
                }
            }
            else
            {
                throw new CIHDWSException(ex.Message);
            }
        }	
    }
}
