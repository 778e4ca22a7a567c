/*
 * Declares two query enums; the members without EnumMember are aliases equal to a contract
 * member's value.
 */
using System.Runtime.Serialization; //引用系统程序集

namespace TALLEREN.DataModel
{
    #region 查询
    [DataContract]
    public enum IHDEnumQryType
    {
        /// <summary>
        /// 中心数据库 is declared before OUT_IN_PATIENT but still takes its value 2, since C# allows
        /// forward references between members.
        /// </summary>
        中心数据库 = OUT_IN_PATIENT, // 中心数据库：门诊、住院都查
        [EnumMember]
        OUT_PATIENT = 0,
        [EnumMember]
        IN_PATIENT = 1,
        [EnumMember]
        OUT_IN_PATIENT = 2,
        ByVisitNo = OUT_PATIENT, // 门诊按就诊号
        ByVisitID = IN_PATIENT // 住院按住院次数
    }
    /// <summary>
    /// 传到代码中的参数
    /// </summary>
    [DataContract]
    public enum IHDEnumQryDate
    {
        [EnumMember]
        EXAM = 0,
        [EnumMember]
        OPERATION = 1,
        EXAM_MASTER_ITEM_DATA = EXAM, // 数据浏览服务用的名字，同 EXAM
        OPERATION_ITEM_DATA = OPERATION // 数据浏览服务用的名字，同 OPERATION
    }
    #endregion
}
