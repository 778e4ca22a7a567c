/*
 * Declares data-contract enums for operation class and operation scale, both stored as digit
 * characters starting at '1' (49), so neither has a member for the default value 0.
 */
using System;
using System.Runtime.Serialization; //引用系统程序集

namespace TALLEREN.DataModel
{
    #region 手术
    [Flags]
    [DataContract]
    public enum IHDEnumOperationClass   //手术类别
    {
        [EnumMember]
        NORMAL_OPERATION = '1', //正常手术
        [EnumMember]
        EMERGENCY_SALVAGE_OPERATION = '2', //抢救手术
        [EnumMember]
        EMERGENCY_SALVAGE_INOPERATING = '3' //抢救非手术
    }


    [Flags]
    [DataContract]
    public enum IHDEnumOperationScale   //手术等级
    {
        [EnumMember]
        SUPER = '1', //　特大
        [EnumMember]
        LARGE = '2', //大
        [EnumMember]
        MIDDLE = '3', //中
        [EnumMember]
        MINOR = '4' //小
    }


    #endregion
}
