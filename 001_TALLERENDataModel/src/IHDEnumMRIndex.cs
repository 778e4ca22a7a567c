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
        OFFLINE = 'F',               //已发回
        // The names RecordService uses: a normal (open) index and a submitted (closed) one (not contract members).
        Index_Normal = OPEN,
        Index_Submited = CLOSED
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
        // The names RecordService uses: back on line for the ward, or lent to a doctor (not contract members).
        Inpatient = NOT_ARCHIVE,
        Temporary = ARCHIVED,
    }

    #endregion
}
