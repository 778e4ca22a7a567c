using System;
using System.Runtime.Serialization; //引用系统程序集

namespace TALLEREN.DataModel
{
    #region 在院病人
    //患者状态  
    [Flags]
    [DataContract]
    public enum IHDEnumPatientStatus
    {
        /// <summary>
        /// Digit codes from '0' (48) to '7' (55). '1' to '3' are the same codes as the first three of
        /// IHDEnumPatAdmCondition; '0' is Unknown here.
        /// </summary>
        [EnumMember]
        DANGER = '1',  // 危
        [EnumMember]
        INTENSIVE = '2',   // 急
        [EnumMember]
        NORMAL = '3',   // 正常
        [EnumMember]
        DepartureStatus = '6', // 离开病区
        [EnumMember]
        DiedStatus = '7', // 死亡
        In = NORMAL,   // 在院（ADTService 用名）
        [EnumMember]
        Discharged = '4',   // 已下出院医嘱
        [EnumMember]
        NotArrived = '5',   // 转入未到
        [EnumMember]
        Unknown = '0',   // 未知
        /// <summary>
        /// 订单服务用的名字，同 DANGER
        /// </summary>
        CriticallyIll = DANGER,
        /// <summary>
        /// 订单服务用的名字，同 INTENSIVE
        /// </summary>
        Dangerous = INTENSIVE
    }
    [Flags]
    [DataContract]
    public enum IHDEnumPatStatusChg
    {
        #region 病人状态
        EnumPatStatusChg_Admission = ADMISSION, //入院（NurseDispService 用名）
        EnumPatStatusChg_Ending = DEAD, //死亡（NurseDispService 用名）
        [EnumMember]
        REPORT_DIEING = 'A',  //病危
        [EnumMember]
        REPORT_SERIOUS = 'B', //病重
        [EnumMember]
        ADMISSION = 'C',//入院
        [EnumMember]
        ADMISSION_DEPT = 'D', //入科
        [EnumMember]
        TRANSFER_DEPT = 'E', //转科
        [EnumMember]
        DISMISSION = 'F', //出院
        [EnumMember]
        TRANSFER_HOSPITAL = 'G', //转院
        [EnumMember]
        DEAD = 'H', //死亡
        [EnumMember]
        CANCEL_DIEING = 'I', //取消病危
        [EnumMember]
        CANCEL_SERIOUS = 'J', //取消病重
        [EnumMember]
        CANCEL_ADMISSION = 'K', //取消入院
        [EnumMember]
        CANCEL_ADMISSION_DEPT = 'L', //撤销入科
        [EnumMember]
        CANCEL_TRANSFER_DEPT = 'M', //撤销转科
        [EnumMember]
        CANCEL_DISMISSION = 'N', //撤销出院
        [EnumMember]
        PatAdtDeparture = 'V', //离开病区
        [EnumMember]
        PatAdtReturn = 'W', //返回病区
        [EnumMember]
        PatAdtResurgence = 'X', //撤销死亡
        PatAdtDeath = DEAD, //死亡
        #endregion
        #region ADTService 用名
        Enter = ADMISSION_DEPT, //入科
        Transfer = TRANSFER_DEPT, //转入
        LeaveHospital = DISMISSION, //出院
        [EnumMember]
        LeaveReport = 'O', //出院报告
        [EnumMember]
        LeaveByDoctorOrder = 'P', //遵医嘱离院
        [EnumMember]
        InitLeaveExec = 'Q', //转出
        [EnumMember]
        LeaveCmdCancelled = 'R', //出院医嘱取消
        [EnumMember]
        TransCmdCancelled = 'S', //转科医嘱取消
        [EnumMember]
        ReportCanceled = 'T', //未到取消
        [EnumMember]
        LeaveReportCanceled = 'U', //出院报告取消
        #endregion
        #region 订单服务用名：原为病危/病重时取消，新为病危/病重时报告
        StatusCompositeToDanger = CANCEL_DIEING, //取消病危
        StatusDangerToComposite = CANCEL_SERIOUS, //取消病重
        StatusTransToComposite = REPORT_DIEING, //病危
        StatusTransToDanger = REPORT_SERIOUS //病重
        #endregion
    }

    #endregion

    #region 门诊
    /// <summary>
    /// Plain 0 and 1. An unset field reads as ORDINARY.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumPatExamAppoPriIndi
    {
        [EnumMember]
        ORDINARY = 0,
        [EnumMember]
        EMERGENCY = 1
    }

    /// <summary>
    /// Digit codes: NOT_CHARGE '0' is 48. An unset field (0) matches no member.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumOPCharge
    {
        [EnumMember]
        NOT_CHARGE = '0',
        [EnumMember]
        CHARGE = '1'
    }

    /// <summary>
    /// Digit codes from '1' (49) to '3' (51).
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumPatientClass
    {
        [EnumMember]
        CLINIC = '1',
        [EnumMember]
        EMERGENCY = '2',
        [EnumMember]
        TRANSFER = '3'
    }

    /// <summary>
    /// Digit codes from '1' (49) to '4' (52). This IN_HOSPITAL is 50, while
    /// IHDEnumPosition.IN_HOSPITAL is 2.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumPatientSource
    {
        [EnumMember]
        OUT_HOSPITAL = '1',
        [EnumMember]
        IN_HOSPITAL = '2',
        [EnumMember]
        OUT_COME = '3',
        [EnumMember]
        EMERGENCY_TREATMENT = '4'
    }
    #endregion
}
