/*
 * Reads the client's settings, either from the application's own appSettings when no path is set,
 * or by loading the XML file at strConfigPath on every property read. Text settings are returned
 * raw. The VALID and AgainConnect flags accept true or false in any letter case, and ConnectCount
 * must parse as an integer. Each of these three throws CIHDWSException when its value is missing
 * or malformed. Nothing is cached, so a change to the file is seen on the next read.
 */
using System;
using System.Xml;
using System.Configuration;
using TALLEREN.DataModel;

namespace TALLEREN.IHDASAccess
{
    /// <summary>
    /// 配置文件
    /// </summary>
    public class CIHDActConfig
    {
        /// <summary>
        /// An empty or null path selects ConfigurationManager.AppSettings; any other value is a
        /// file path that GetKey loads.
        /// </summary>
        private string m_strConfigPath;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CIHDActConfig()
        {
            m_strConfigPath = string.Empty;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strConfigPath">配置文件路径</param>
        public CIHDActConfig(string strConfigPath)
        {
            m_strConfigPath = strConfigPath;
        }
        /// <summary>
        /// 配置路径
        /// </summary>
        public string strConfigPath
        {
            set
            {
                m_strConfigPath = value;
            }
            get
            {
                return m_strConfigPath;
            }
        }
        /// <summary>
        /// 日志级别
        /// </summary>
        public string strLogLevel
        {
            get
            {
                // AppSettings returns null for a missing key while GetKey returns an empty string,
                // so callers may see either for an absent LogLevel.
                if (string.IsNullOrEmpty(m_strConfigPath))
                {
                    return ConfigurationManager.AppSettings["LogLevel"];
                }
                else
                {
                    return GetKey("LogLevel");
                }
            }
        }
        /// <summary>
        /// 日志
        /// </summary>
        public string strLogBak
        {
            get
            {
                if (string.IsNullOrEmpty(m_strConfigPath))
                {
                    return ConfigurationManager.AppSettings["LOG_BAK"];
                }
                else
                {
                    return GetKey("LOG_BAK");
                }
            }
        }
        /// <summary>
        /// 有效
        /// </summary>
        public bool bValid
        {
            get
            {
                string strValue = string.Empty;
                if (string.IsNullOrEmpty(m_strConfigPath))
                {
                    strValue = ConfigurationManager.AppSettings["VALID"];
                }
                else
                {
                    strValue = GetKey("VALID");
                }
                bool bRet = false;
                // An empty value covers both a missing key and any failure to load the file,
                // because GetKey swallows errors and returns an empty string.
                if (!string.IsNullOrEmpty(strValue))
                {
                    // Compared in lower case, so "TRUE" and "True" both give true, while "yes" or
                    // "1" reach the throw below.
                    if ("true" == strValue.ToLower())
                    {
                        bRet = true;
                    }
                    else if ("false" == strValue.ToLower())
                    {
                        bRet = false;
                    }
                    else
                    {
                        throw new CIHDWSException("VALID结点配置信息错误!");
                    }
                }
                else
                {
                    throw new CIHDWSException("配置文件中VALID结点不存在!");
                }
                return bRet;
            }
        }
        /// <summary>
        /// 重新连接
        /// </summary>
        public bool bAgainConnect
        {
            get
            {
                string strValue = string.Empty;
                if (string.IsNullOrEmpty(m_strConfigPath))
                {
                    strValue = ConfigurationManager.AppSettings["AgainConnect"];
                }
                else
                {
                    strValue = GetKey("AgainConnect");
                }
                bool bRet;
                if (!string.IsNullOrEmpty(strValue))
                {
                    // Same rule as VALID: only true or false in any case is accepted. Anything
                    // else, or an empty value, throws instead of defaulting.
                    if ("true" == strValue.ToLower())
                    {
                        bRet = true;
                    }
                    else if ("false" == strValue.ToLower())
                    {
                        bRet = false;
                    }
                    else
                    {
                        throw new CIHDWSException("AgainConnect配置信息错误!");
                    }
                }
                else
                {
                    throw new CIHDWSException("配置文件中AgainConnect结点不存在!");
                }
                return bRet;
            }
        }
        /// <summary>
        /// 连接次数
        /// </summary>
        public int nConnectCount
        {
            get
            {
                string strValue = string.Empty;
                if (string.IsNullOrEmpty(m_strConfigPath))
                {
                    strValue = ConfigurationManager.AppSettings["ConnectCount"];
                }
                else
                {
                    strValue = GetKey("ConnectCount");
                }
                int nRet;
                if (!string.IsNullOrEmpty(strValue))
                {
                    // int.Parse accepts surrounding spaces and a sign, so " 3" gives 3 and "-1"
                    // gives -1. A value of 0 or less makes the callers' attempt loops run zero
                    // times. "3a" or a value beyond int range throws and is reported as a
                    // ConnectCount error.
                    try
                    {
                        nRet = int.Parse(strValue);
                    }
                    catch
                    {
                        throw new CIHDWSException("ConnectCount配置信息错误!");
                    }
                }
                else
                {
                    throw new CIHDWSException("配置文件中ConnectCount结点不存在!");
                }
                return nRet;
            }
        }
        /// <summary>
        /// 取值
        /// </summary>
        /// <param name="strName">键</param>
        /// <returns>值</returns>
        private string GetValue(string strName)
        {
            // Looks up a setting element by its name attribute under the applicationSettings
            // section for IHDWSAccess.Properties.Settings and returns its inner text. A missing
            // file, unreadable XML or absent node all give an empty string.
            string strValue = string.Empty;
            XmlDocument clsXmlDoc = new XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities that the file
            // references.
            clsXmlDoc.XmlResolver = null;
            try
            {
                clsXmlDoc.Load(m_strConfigPath);
                XmlNode clsNode = clsXmlDoc.SelectSingleNode("/configuration/applicationSettings/IHDWSAccess.Properties.Settings/setting[@name='"+strName+"']");
                if (clsNode != null)
                {
                    strValue = clsNode.InnerText;
                }
                return strValue;
            }
            catch 
            {
                // Load or XPath errors are swallowed here, and the empty result comes back to the
                // caller.
                return strValue;
            }
        }
        /// <summary>
        /// 取值
        /// </summary>
        /// <param name="strKey">键</param>
        /// <returns>值</returns>
        private string GetKey(string strKey)
        {
            // Reads the value attribute of the add element whose key matches, under
            // /configuration/appSettings, which is the layout an app.config uses. The file is
            // loaded again on each call.
            string strValue = string.Empty;
            XmlDocument clsXmlDoc = new XmlDocument();
            clsXmlDoc.XmlResolver = null;
            try
            {
                clsXmlDoc.Load(m_strConfigPath);
                // The XPath selects only element nodes, so the cast holds whenever a match exists.
                // With no match the result is null and the value stays empty.
                XmlElement clsElement = (XmlElement)clsXmlDoc.SelectSingleNode("/configuration/appSettings/add[@key='" + strKey + "']");
                if (clsElement != null)
                {
                    // GetAttribute yields an empty string when the value attribute is absent,
                    // which the flag and count properties treat as a missing node.
                    strValue = clsElement.GetAttribute("value");
                }
                return strValue;
            }
            catch
            {
                // Any load failure lands here, so the typed properties report an unreadable file
                // the same way as a missing node.
                return strValue;
            }
        }
    }
}
