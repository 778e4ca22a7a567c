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
    }
   
}
