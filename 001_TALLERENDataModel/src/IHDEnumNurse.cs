/*
 * Declares data-contract enums for nursing: shift relief and record type as the integers 0 and 1,
 * and nursing class as the digit characters '0' to '3' (48 to 51).
 */
using System;
using System.Runtime.Serialization; //引用系统程序集

namespace TALLEREN.DataModel
{
    #region 护理
    [Flags]
    [DataContract]
    // 护理班次指标
    public enum IHDEnumNurseShiftIndicator
    {
        [EnumMember]
        RELIEF = 1,
        [EnumMember]
        NOT_RELIEF = 0
    }
    /// <summary>
    /// 概念域为“11800”护理类别
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumNursingClass 
    {
        /// <summary>
        /// SPECIAL_CLASS is '0' (48), not 0, so a default-initialised field holds no named member.
        /// </summary>
        [EnumMember]
        SPECIAL_CLASS = '0',//特级护理
        [EnumMember]
        FIRST_CLASS = '1',//一级护理
        [EnumMember]
        SECOND_CLASS = '2',//二级护理
        [EnumMember]
        THIRD_CLASS = '3'//三级护理
    }

    [Flags]
    [DataContract]
    public enum IHDEnumNurseRecordType
    {
        [EnumMember]
        NORMAL = 0,
        [EnumMember]
        SPECIAL = 1
    }
    #endregion
}
