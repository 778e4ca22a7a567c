using System;
using System.Runtime.Serialization; //引用系统程序集

namespace TALLEREN.DataModel
{
    #region 表枚举 病历索引

  
    /// <summary>
    /// The same letter codes as IHDEnumMRStatus. CLOSED 'C' is 67.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumMRIndexStatus
    {
        [EnumMember]
        OPEN = 'O',                  //新建
        [EnumMember]
        CLOSED = 'C',                //归档    
        [EnumMember]
        ARCHIVED = 'A',              //已打印
        [EnumMember]
        OFFLINE = 'F'                //已发回
    }
    /// <summary>
    /// TRANSFERRING is '*', which is 42. Its value is below NOT_ARCHIVE '0' (48), so ordering by
    /// value puts it first.
    /// </summary>
    [Flags]
     [DataContract]
    public enum IHDEnumMROnLineStatus
    {
        [EnumMember]
        NOT_ARCHIVE = '0',  // 未归档
        [EnumMember]
        ARCHIVED = '1', // 归档
        [EnumMember]
        TRANSFERRING = '*', //传输中
    }

    #endregion
}
