using System;
using System.Runtime.Serialization; //引用系统程序集

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 检查状态
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumLabResultStatus
    {
          #region 检验结果状态

        /// <summary>
        /// Digit codes. There is no '2' member, so a stored '2' (50) has no name here.
        /// </summary>
        [EnumMember]
        LABEL_PRINTED = '0',//检验标签已打印
        [EnumMember]
        APPLY_RECEIVED = '1',   //已接收申请
        [EnumMember]
        PRIMARY_REPORT = '3',   //初步报告
        [EnumMember]
        VALIDATE_REPORT = '4'   //核实报告

        #endregion
    }
    /// <summary>
    /// 结果状态
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumResultStatus
    {
        #region 检查结果状态

        /// <summary>
        /// Digit codes '0' to '9' (48 to 57), then letters 'A' to 'E' (65 to 69). The codes '0' to
        /// '4' and '6' to '9' match the codes of the same names in IHDEnumOperationResultStatus.
        /// </summary>
        [EnumMember]
        APPLYING = '0',   //正在申请
        [EnumMember]
        APPLY_RECEIVED = '1',   //已接收申请
        [EnumMember]
        PERFORMED = '2',   //检查结束
        [EnumMember]
        PRIMARY_REPORT = '3',    //初步报告
        [EnumMember]
        VALIDATE_REPORT = '4',    //核实报告
        /// <summary>
        /// '5' is 53. The operation status set has no member for this code.
        /// </summary>
        [EnumMember]
        COMPLETE_REPORT = '5',
        [EnumMember]
        APPLY_CANCELED = '6',    //申请取消
        [EnumMember]
        SCHEDULED = '7',    //已安排
        [EnumMember]
        ARRIVED = '8',    //已抵达
        [EnumMember]
        OTHER = '9',    //其他
        [EnumMember]
        PERFORMING = 'A',    //正在检查
        [EnumMember]
        CANCEL_PERFORM = 'B',    //取消检查
        [EnumMember]
        APPLY_FAILED = 'C',    //申请失败
        [EnumMember]
        CANCELING = 'D',    //正在取消
        [EnumMember]
        CANCEL_FAILED = 'E',     //取消失败
        /// <summary>
        /// 检查服务用的名字，同 APPLY_RECEIVED（登记）
        /// </summary>
        IHD_EN_Registered = APPLY_RECEIVED,
        /// <summary>
        /// 检查服务用的名字，同 SCHEDULED（预约）
        /// </summary>
        IHD_EN_Scheduled = SCHEDULED,
        /// <summary>
        /// 检查服务用的名字，同 CANCEL_PERFORM（取消检查）
        /// </summary>
        IHD_EN_ExamCancelled = CANCEL_PERFORM,
        /// <summary>
        /// 检查服务用的名字，同 APPLYING（申请单）
        /// </summary>
        emIHDExamApplyStatus = APPLYING,
        /// <summary>
        /// 检查服务用的名字，同 APPLY_CANCELED（申请取消）
        /// </summary>
        emIHDCancellation = APPLY_CANCELED,
        /// <summary>
        /// 检查服务用的名字，同 CANCEL_PERFORM（取消检查）
        /// </summary>
        emIHDExamStatus = CANCEL_PERFORM
        #endregion
    }
}
