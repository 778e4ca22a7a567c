/*
 * Declares data-contract enums for medical record management: record status, message handling
 * status, message record direction, alert send state, visit follow-up indicator, record edit mode
 * and master-file change type. Most members carry char codes, so the stored number is the
 * character's code: Working = 'O' is 79, and WAITHANDLE = '0' is 48.
 */
using System;
using System.Runtime.Serialization; //引用系统程序集

namespace TALLEREN.DataModel
{
    #region 病历管理


    /// <summary>
    /// The letter codes O, A, C and F match those of IHDEnumMRIndexStatus (OPEN, ARCHIVED, CLOSED,
    /// OFFLINE), so one stored character reads the same in either enum.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumMRStatus
    {
        [EnumMember]
        Working = 'O', //工作中         
        [EnumMember]
        Archived = 'A', //已归档         
        [EnumMember]
        Closed = 'C', //已关闭          
        [EnumMember]
        Offline = 'F' //已下线
    }

    [Flags]
    [DataContract]
    public enum IHDEnumMsgHandleStatus
    {
        [EnumMember]
        WAITHANDLE = '0', // 等待处理
        [EnumMember]
        HANDLING = '1', // 正在处理
        [EnumMember]
        RETRY = '2',// 重试处理
        [EnumMember]
        HANDLEFAILURE = '3', // 处理失败
    }

    /// <summary>
    /// Unlike the status enums here, SEND and LISTEN are the integers 0 and 1, not the digit
    /// characters.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumMsgRecordType
    {
        [EnumMember]
        SEND = 0, // 发送
        [EnumMember]
        LISTEN = 1  // 侦听
    }

    [Flags]
    [DataContract]
    public enum IHDEnumMessageAlertStatus
    {
        [EnumMember]
        NOTSENDED = '0',
        [EnumMember]
        SENDED = '1'
    }

    [Flags]
    [DataContract]
    public enum IHDEnumPatVisitFollowIndicator
    {
        [EnumMember]
        NOT_FOLLOW_INDICATOR = 0,
        [EnumMember]
        FOLLOW_INDICATOR = 1
    }
    /// <summary>
    /// 操作类型 Appand 新增  Delete 删除
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumRecordMode
    {
        [EnumMember]
        Appand = 1,
        [EnumMember]
        Delete = 2
    }

    [Flags]
    [DataContract]
    public enum IHDEnumMasterFilesChangeType
    {
        [EnumMember]
        INSERT = '0',//增加
        [EnumMember]
        UPDATE = '1',//修改
        [EnumMember]
        DELETE = '2'//删除
    }
    #endregion
}
