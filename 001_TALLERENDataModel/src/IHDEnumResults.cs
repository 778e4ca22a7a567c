/*
 * Declares two data-contract priority enums, for lab test apply and lab test master. Each has
 * ORDINARY = 0 and EMERGENCY = 1, so an unset value reads as ORDINARY.
 */
using System;
using System.Runtime.Serialization; //引用系统程序集

namespace TALLEREN.DataModel
{
    #region 检验

    [Flags]
    [DataContract]
    public enum IHDEnumLabTestApplyPrioIndi
    {
        [EnumMember]
        ORDINARY = 0,
        [EnumMember]
        EMERGENCY = 1
    }
    #endregion
    #region 检查相关
    [Flags]
    [DataContract]
    public enum IHDEnumLabTestMasterPriIndi
    {
        [EnumMember]
        ORDINARY = 0,
        [EnumMember]
        EMERGENCY = 1
    }
    #endregion
}
