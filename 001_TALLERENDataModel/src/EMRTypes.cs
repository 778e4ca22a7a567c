/*
 * Defines the data-contract enumerations shared by the data model, each member marked [EnumMember]
 * so DataContractSerializer writes it by name. Most carry [Flags], but few use distinct bits:
 * several hold character codes from 0x30 to 0x35, others hold small sequential integers, and in
 * this file only IHDEnumSummarySaveFlag is built from powers of two. Renaming an [EnumMember]
 * changes the serialized text, and renumbering one changes which name an existing number maps to.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// CHANGE_ANAESTHESIA is 3, the bitwise OR of the other two, so with [Flags] HasFlag(SATISFY)
    /// is also true for it; only == tells the three apart.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumSatisfactionDegree
    {
        [EnumMember]
        SATISFY = 1,
        [EnumMember]
        NOT_FULL_SATISFY = 2,
        [EnumMember]
        CHANGE_ANAESTHESIA = 3
    }

    /// <summary>
    /// Values are character codes: CLOSE is '0', INSERT '1', UPDATE '2' (written as decimal 50,
    /// which is 0x32), DELETE '3' and SELECT '4', so declaration order does not follow numeric
    /// order.
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumSaveMarkMode
    {
        [EnumMember]
        CLOSE = 0x30,
        [EnumMember]
        SELECT = 0x34,
        [EnumMember]
        UPDATE = 50,
        [EnumMember]
        INSERT = 0x31,
        [EnumMember]
        DELETE = 0x33
    }

    /// <summary>
    /// NOT_SCHEDULE and SCHEDULE are the character codes '0' and '1', not the integers 0 and 1.
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumScheduleIdentify
    {
        [EnumMember]
        NOT_SCHEDULE = 0x30,
        [EnumMember]
        SCHEDULE = 0x31
    }

    /// <summary>
    /// Plain integers 0 to 3; under [Flags], 3 is also SECRET1|SECRET2, so HasFlag answers by bits,
    /// not by level order.
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumSecretLevel
    {
        [EnumMember]
        NORNAL = 0,
        [EnumMember]
        SECRET1 = 1,
        [EnumMember]
        SECRET2 = 2,
        [EnumMember]
        SECRET3 = 3
    }

    /// <summary>
    /// NOT_SYSTEM_PATIENT_OF_AMRY is declared last but is 0, so it is also the value of an unset
    /// field of this type.
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumServiceSystemIndicator
    {
        [EnumMember]
        IN_SYSTEM_PATIENT = 1,
        [EnumMember]
        OUT_SYSTEM_PATIENT = 2,
        [EnumMember]
        CARD_SYSTEM_PATIENT = 3,
        [EnumMember]
        DOUBLE_SYSTEM_PATIENT = 4,
        [EnumMember]
        NOT_SYSTEM_PATIENT_OF_AMRY = 0
    }

    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumSettledIndicator
    {
        [EnumMember]
        SETTLED = 1,
        [EnumMember]
        NOT_SETTLED = 0
    }

    /// <summary>
    /// As character codes, 0x50, 0x57 and 0x48 are 'P', 'W' and 'H'; no member is 0, so
    /// default(IHDEnumShareLevel) has no name.
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumShareLevel
    {
        [EnumMember]
        PRIVATE = 0x50,
        [EnumMember]
        WARD = 0x57,
        [EnumMember]
        ALL = 0x48
    }

    [Flags]
    [DataContract]
    public enum IHDEnumSmoothIndicator
    {

        /// <summary>0不顺</summary>
        [EnumMember]
        NOT_SMOOTH = 0,


        /// <summary>1顺</summary>
        [EnumMember]
        SMOOTH = 1
    }

    /// <summary>
    /// ALIAS is 0 and STANDARD is 1, so an unset value reads as ALIAS.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumStdIndicator
    {
        [EnumMember]
        STANDARD = 1,
        [EnumMember]
        ALIAS = 0
    }

    /// <summary>
    /// Members can be ORed and tested bit by bit, e.g. PAT_VISIT_INFO|PAT_OPER_INFO = 9, and
    /// HasFlag(PAT_OPER_INFO) on 9 is true.
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumSummarySaveFlag
    {
        [EnumMember]
        PAT_VISIT_INFO = 1,
        [EnumMember]
        PAT_DIAGNOSIS = 2,
        [EnumMember]
        PAT_DIAG_COMP = 4,
        [EnumMember]
        PAT_OPER_INFO = 8,
        [EnumMember]
        PAT_BLOOD_TRANSFUSION = 0x10,
        // The names DiagInfoService.SaveSummary uses for the same bits (not contract members).
        Height = PAT_VISIT_INFO,
        /// <summary>
        /// Like Height, each alias equals its contract member, e.g. DiagCategory == PAT_DIAGNOSIS
        /// == 2; with two names per value, Enum.ToString may return either name.
        /// </summary>
        DiagCategory = PAT_DIAGNOSIS,
        pathophy = PAT_DIAG_COMP,
        operation = PAT_OPER_INFO,
        Transfusion = PAT_BLOOD_TRANSFUSION
    }

    //定义枚举体时，枚举元素值为ASCII码表中的数
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumSystemClass
    {
        /// <summary>
        /// As the comment above says, each value is a character code from '0' to '4'.
        /// </summary>
        [EnumMember]
        EXAM = 0x30,
        /// <summary>
        /// Every value contains EXAM's bits 0x30, so HasFlag(EXAM) is true for all five members,
        /// and WARD (0x33) equals OPERATION|LAB_TEST; only == distinguishes them.
        /// </summary>
        [EnumMember]
        OPERATION = 0x31,
        [EnumMember]
        LAB_TEST = 50,
        [EnumMember]
        WARD = 0x33,
        /// <summary>
        /// HIS（HL7 接口的来源系统）
        /// </summary>
        [EnumMember]
        IHD_EN_HIS = 0x34
    }

    /// <summary>
    /// Character codes '0' to '3'; DEPT, written as decimal 50, is 0x32.
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumSystemUpdateLevel
    {
        [EnumMember]
        ALL = 0x30,
        [EnumMember]
        IN_OUT_HOSPITAL = 0x31,//病人离入院，触发三级菜单可用性的更新
        [EnumMember]
        DEPT = 50,//科室菜单有相应的更新，病人离入院，不触发三级菜单可用性的更新
        [EnumMember]
        IP = 0x33
    }

    /// <summary>
    /// Sequential numbers 1 to 18, one per setting, not bit positions: 3 equals
    /// SECRET_FILTER|DOCTOR_THROW_DEPT, so only == identifies a setting.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumSystemolicy
    {
        /// <summary>机密过滤</summary>
        [EnumMember]
        SECRET_FILTER = 1,

        /// <summary>医生过号可查看科室所有病历</summary>
        [EnumMember]
        DOCTOR_THROW_DEPT = 2,

        /// <summary>是否护士过号可查看病区所有病历</summary>
        [EnumMember]
        NURSE_THROW_WARD = 3,

        /// <summary>是否允许他科医生使用本科病历</summary>
        [EnumMember]
        OHTER_PALCE_TREAT = 4,

        /// <summary>病历书写位置数</summary>
        [EnumMember]
        SAVE_MARK = 5,

        /// <summary>数据字典验证方式</summary>
        [EnumMember]
        COMPUTER_VALID_MODE = 6,

        /// <summary>规则库级验证开关</summary>
        [EnumMember]
        COMPUTER_RESTRICT_SWITCH = 7,

        /// <summary>病人查询最大数量</summary>
        [EnumMember]
        MAX_SEARCH_RECORDS = 8,

        /// <summary>病程自动签名天数一般不写0</summary>
        [EnumMember]
        AUTO_COMMIT_STUDYMR_DAYS = 9,

        /// <summary>死亡30天后自动签名</summary>
        [EnumMember]
        AUTO_COMMIT_DEADMR_DAYS = 10,

        /// <summary>用户有效性验证方式</summary>
        [EnumMember]
        USER_VALID_MODE = 11,

        /// <summary>开医嘱产生费用的方式</summary>
        [EnumMember]
        ORDERS_COSTS_PROC= 12,

        /// <summary>宏文件监测间隔时间</summary>
        [EnumMember]
        ACT_TEMP_INTERVAL = 13,

        /// <summary>病历定时备份间隔时间</summary>
        [EnumMember]
        ACT_BACKUP_INTERVAL = 14,

        /// <summary>后台线程间隔休眠时间</summary>
        [EnumMember]
        THREAD_SLEEP_TIME = 15,

        /// <summary>系统数据更新级别</summary>
        [EnumMember]
        SYSTEM_UPDATE_LEVEL = 16,

        /// <summary>是否生产检查计费数据</summary>
        [EnumMember]
        EXAM_BILLING = 17,

        /// <summary>是否生产检验计费数据</summary>
        [EnumMember]
        LABTEST_BILLING = 18   

    }

    [Flags]
    [DataContract]
    public enum IHDEnumTimeSwitch
    {

        /// <summary>永久有效</summary>
        [EnumMember]
        Forever = 0,


        /// <summary>时间限制有效</summary>
        [EnumMember]
        Temporarily = 1
    }

    /// <summary>
    /// Character codes '1' to '4'; no member is '0' or 0, so an unset value has no name.
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumUserValidMode
    {
        [EnumMember]
        DOMAIN_MULTIUSER_AND_CA = 0x31,
        [EnumMember]
        DOMAIN_SINGLEUSER_AND_CA = 50,
        [EnumMember]
        DOMAIN_MULTIUSER = 0x33,
        [EnumMember]
        DB_MULTIUSER = 0x34
    }

    [DataContract]
    [Flags()]
    public enum IHDEnumValid
    {

        /// <summary>无效记录</summary>
        [EnumMember]
        Invalid = 0,

        /// <summary>有效记录</summary>
        [EnumMember]
        Valid = 1,
    }

    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumVipIndicator
    {

        /// <summary>1 VIP 特需病人</summary>
        [EnumMember]
        Vip = 1,


        /// <summary>0 非VIP</summary>
        [EnumMember]
        notVip = 0
    }

    /// <summary>
    /// The only enum in this file without explicit values, so IN_HOSPITAL is 0 and OUT_HOSPITAL 1
    /// by declaration order; inserting a member before them renumbers them.
    /// </summary>
    [DataContract]
    public enum IHDEnumVisitType
    {
        [EnumMember]
        IN_HOSPITAL,

        [EnumMember]
        OUT_HOSPITAL
    }

    /// <summary>
    /// Character codes '1' to '5' (DAIZHEN written as decimal 50, i.e. 0x32), with no member for
    /// '0'.
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumWaitQueueState
    {
        [EnumMember]
        HOUZHEN = 0x31,
        [EnumMember]
        DAIZHEN = 50,
        [EnumMember]
        JIUZHEN = 0x33,//就诊
        [EnumMember]
        ZHENJIE = 0x34,
        [EnumMember]
        GUOZHEN = 0x35
    }

    /// <summary>
    /// OTHERS is 3, which [Flags] also reads as DIMISSION|RETIRE.
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumWorkStatus
    {
        [EnumMember]
        WORKING = 0,
        [EnumMember]
        DIMISSION = 1,
        [EnumMember]
        RETIRE = 2,
        [EnumMember]
        OTHERS = 3,
    }

    /// <summary>
    /// FINISHED is 3, skipping 2, so it also carries ASSIGNED's bit and HasFlag(ASSIGNED) is true
    /// for it.
    /// </summary>
    [DataContract]
    [FlagsAttribute]
    public enum IHDEnumWorkedIndicator
    {
        [EnumMember]
        NOT_ASSIGN = 0,
        [EnumMember]
        ASSIGNED = 1,
        [EnumMember]
        FINISHED = 3
    }

}
