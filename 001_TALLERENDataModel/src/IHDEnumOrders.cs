using System;
using System.Runtime.Serialization; //引用系统程序集

namespace TALLEREN.DataModel
{
    #region 医嘱
    /// <summary>
    /// Plain 0 and 1. An unset field reads as TEMP_ORDER.
    /// </summary>
    [Flags]
    [DataContract]   //医嘱单类型
    public enum IHDEnumOrderSheetType
    {
        [EnumMember]
        TEMP_ORDER = 0,
        [EnumMember]
        REPEAT_ORDER = 1
    }
   /// <summary>
   /// The same values as IHDEnumOrderSheetType. Convert through the int value, not by name.
   /// </summary>
   [Flags]
   [DataContract]   //医嘱类型
    public enum IHDEnumOrderRepeatIndicator
    {
        [EnumMember]
        TEMP_ORDER = 0, //临时医嘱
        [EnumMember]
        REPEAT_ORDER = 1, //长期医嘱
        /// <summary>
        /// 订单服务用的名字，同 TEMP_ORDER
        /// </summary>
        Single = TEMP_ORDER,
        /// <summary>
        /// 订单服务用的名字，同 TEMP_ORDER
        /// </summary>
        NonRepeating = TEMP_ORDER,
        /// <summary>
        /// 订单服务用的名字，同 REPEAT_ORDER
        /// </summary>
        ltLongterm = REPEAT_ORDER
    }
    #endregion
}
