using System;
using System.Runtime.Serialization;  

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 依据日志等级，写相应日志信息
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum eLogLevel: int
    {   
        /// <summary>
        /// 不写日志
        /// </summary>
        [EnumMember]
        None = 0x00,

        /// <summary>
        /// 写一般日志
        /// </summary>
        [EnumMember]
        Normal = 0x01,

        /// <summary>
        /// 写高级日志
        /// </summary>
        [EnumMember]
        Advanced = 0x02,

        /// <summary>
        /// 写所有日志
        /// </summary>
        [EnumMember]
        All = 0x09,

        /// <summary>
        /// 写错误日志（服务的 LogLevel 设定）
        /// </summary>
        [EnumMember]
        ERROR = 0x03,

        /// <summary>
        /// 写错误和调试（计时）日志
        /// </summary>
        [EnumMember]
        DEBUG = 0x04,
    }
   
}
