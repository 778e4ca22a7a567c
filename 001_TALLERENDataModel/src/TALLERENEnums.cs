#region Using Directives

using System;
using System.Runtime.Serialization;

#endregion

namespace TALLEREN.DataModel
{
    #region ChargeItemClass
    /// <summary>
    /// ChargeItemClass
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumChargeItemClass : int
    {
        /// <summary>
        /// MEDICAL 西药费
        /// </summary>
        [EnumMember]
        MEDICAL = 65,

        /// <summary>
        /// TCMEDICAL 中药费
        /// </summary>
        [EnumMember]
        TCMEDICAL = 66,

        /// <summary>
        /// LABORATORY 检验费
        /// </summary>
        [EnumMember]
        LABORATORY = 67,

        /// <summary>
        /// EXAMINATION 影像费
        /// </summary>
        [EnumMember]
        EXAMINATION = 68,

        /// <summary>
        /// TREATMENT 治疗费
        /// </summary>
        [EnumMember]
        TREATMENT = 69,

        /// <summary>
        /// OPERATION 手术费
        /// </summary>
        [EnumMember]
        OPERATION = 70,

        /// <summary>
        /// ANAESTHESIA 麻醉费
        /// </summary>
        [EnumMember]
        ANAESTHESIA = 71,

        /// <summary>
        /// BLoodcharge 输血费
        /// </summary>
        [EnumMember]
        BLOODCHARGE = 72,

        /// <summary>
        /// MATERIAL 材料费
        /// </summary>
        [EnumMember]
        MATERIAL = 73,

        /// <summary>
        /// BED 床位费
        /// </summary>
        [EnumMember]
        BED = 74,

        /// <summary>
        /// NURSE 护理费
        /// </summary>
        [EnumMember]
        NURSE = 75,

        /// <summary>
        /// MEAL 营养膳食
        /// </summary>
        [EnumMember]
        MEAL = 76,

        /// <summary>
        /// OTHER 其他费用
        /// </summary>
        [EnumMember]
        OTHER = 90,

        /// <summary>
        /// 药品（DrugService 的名字），即西药费
        /// </summary>
        Drug = MEDICAL
    }
    #endregion

    #region IHDEnumChargeIndicator

    /// <summary>
    /// 计价标识
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumChargeIndicator : int
    {
        /// <summary>
        /// 不计价费
        /// </summary>
        [EnumMember]
        UN_CHARGE,

        /// <summary>
        /// 计价
        /// </summary>
        [EnumMember]
        CHARGE,
    }

    #endregion

    #region ClinicItemClass
    /// <summary>
    /// ClinicItemClass
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumClinicItemClass : int
    {
        /// <summary>
        /// MEDICAL 西药费
        /// </summary>
        [EnumMember]
        MEDICAL = 65,

        /// <summary>
        /// TCMEDICAL 中药费
        /// </summary>
        [EnumMember]
        TCMEDICAL = 66,

        /// <summary>
        /// LABORATORY 检验费
        /// </summary>
        [EnumMember]
        LABORATORY = 67,

        /// <summary>
        /// EXAMINATION 影像费
        /// </summary>
        [EnumMember]
        EXAMINATION = 68,

        /// <summary>
        /// TREATMENT 治疗费
        /// </summary>
        [EnumMember]
        TREATMENT = 69,

        /// <summary>
        /// OPERATION 手术费
        /// </summary>
        [EnumMember]
        OPERATION = 70,

        /// <summary>
        /// ANAESTHESIA 麻醉费
        /// </summary>
        [EnumMember]
        ANAESTHESIA = 71,

        /// <summary>
        /// NURSE 护理费
        /// </summary>
        [EnumMember]
        NURSE = 72,

        /// <summary>
        /// MEAL 营养膳食
        /// </summary>
        [EnumMember]
        MEAL = 73,

        /// <summary>
        /// 订单服务用的名字，同 MEDICAL
        /// </summary>
        SQDrugItems = MEDICAL,
        /// <summary>
        /// 订单服务用的名字，同 LABORATORY
        /// </summary>
        SQLabItems = LABORATORY,
        /// <summary>
        /// 订单服务用的名字，同 EXAMINATION
        /// </summary>
        SQCheckItems = EXAMINATION,
        /// <summary>
        /// OTHER 其他费用
        /// </summary>
        [EnumMember]
        OTHER = 90
    }
    #endregion

    #region ChargeItemType

    /// <summary>
    /// ChargeItemType
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumChargeItemType : int
    {
        /// <summary>
        /// 诊断项目
        /// </summary>
        [EnumMember]
        DIAGNOSIS_ITEM = 48,

        /// <summary>
        /// 计价项目
        /// </summary>
        [EnumMember]
        PRICE_ITEM = 49
    }

    #endregion

    #region IHDEnumAppGranted
    /// <summary>
    /// 应用权限
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumAppGranted : int
    {
        /// <summary>
        /// No member has the value 0, so default(IHDEnumAppGranted) and a new uninitialised field
        /// hold 0, which is not a named member. NULL is 78, not zero, so a zero field never equals
        /// NULL. Because the members carry [EnumMember], the data contract sends member names
        /// rather than numbers. A value such as 0 that matches no member, and cannot be built from
        /// members, can make serialization fail. Check the value before a contract carries it.
        /// </summary>
        [EnumMember]
        NULL = 78,

        /// <summary>
        /// 使用
        /// </summary>
        [EnumMember]
        USE = 49,

        /// <summary>
        /// 管理
        /// </summary>
        [EnumMember]
        ADMIN = 57,

        /// <summary>
        /// 保留
        /// </summary>
        [EnumMember]
        RESERVED0 = 48,

        /// <summary>
        /// The values 48 to 57 are all in use. RESERVED0 is 48, USE is 49, RESERVED2 to RESERVED8
        /// are 50 to 56, and ADMIN is 57. There is no RESERVED1, because 49 already belongs to USE.
        /// A new RESERVED1 = 49 or RESERVED9 = 57 would become a second name for USE or ADMIN.
        /// Comparisons and ToString could then not tell the two apart.
        /// </summary>
        [EnumMember]
        RESERVED2 = 50,

        /// <summary>
        /// [Flags] is set, but these values are not separate bits, so OR-ing members does not make
        /// a set. For example, RESERVED2 | RESERVED3 is 50 | 51 = 51, which is just RESERVED3.
        /// Compare grants with ==, not with HasFlag or a bit mask.
        /// </summary>
        [EnumMember]
        RESERVED3 = 51,

        /// <summary>
        /// The wire carries the member name, so renaming a RESERVED member breaks any client or
        /// service that still uses the old name. Code that casts or stores the integer relies on
        /// the number instead, so changing a number breaks stored data even if the name stays the
        /// same.
        /// </summary>
        [EnumMember]
        RESERVED4 = 52,

        /// <summary>
        /// HasFlag gives wrong results here because of the shared bits. RESERVED5 is 53 (binary
        /// 110101) and contains all the bits of RESERVED0, which is 48 (110000). So a check for
        /// RESERVED0 passes for 53, and the same holds for every member from 48 to 57.
        /// </summary>
        [EnumMember]
        RESERVED5 = 53,

        /// <summary>
        /// RESERVED6 (54) keeps the run of numbers continuous between the RESERVED members and
        /// ADMIN at 57. Any new value placed between 48 and 57 would clash with an existing member.
        /// </summary>
        [EnumMember]
        RESERVED6 = 54,

        /// <summary>
        /// RESERVED7 (55) belongs to the same run. A new member outside 48 to 57, or 78 as used by
        /// NULL, does not clash, but its name must also be added on every side of the contract.
        /// </summary>
        [EnumMember]
        RESERVED7 = 55,

        /// <summary>
        /// RESERVED8 (56) is the last reserved slot before ADMIN. Reordering these lines changes
        /// nothing, because every member has an explicit number.
        /// </summary>
        [EnumMember]
        RESERVED8 = 56
    }

    #endregion

    #region IHDEnumBedApprovedType 授权类型
    /// <summary>
    /// Enum IHDEnumBedApprovedType
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumBedApprovedType : int
    {

        /// <summary>
        /// No member is 0, so an unset IHDEnumBedApprovedType holds a value that matches no name
        /// here. [Flags] is set, but the four values 48 to 51 share their upper bits. Compare them
        /// only with ==.
        /// </summary>
        [EnumMember]
        AUTHORIZED = 48,

        /// <summary>
        /// UNAUTHORIZED (49) contains every bit of AUTHORIZED (48). So HasFlag(AUTHORIZED) is true
        /// for all four members, and AUTHORIZED | UNAUTHORIZED gives 49, not a combined state.
        /// </summary>
        [EnumMember]
        UNAUTHORIZED = 49,

        /// <summary>
        /// TEMPORAL (50) combined with UNAUTHORIZED (49) gives 51, which is CHILD. OR-ing two
        /// approval types therefore quietly yields a third type.
        /// </summary>
        [EnumMember]
        TEMPORAL = 50,

        /// <summary>
        /// The member names are what the data contract sends, and the numbers are what a cast or
        /// stored integer uses. Change neither without changing every client and all stored data
        /// together.
        /// </summary>
        [EnumMember]
        CHILD = 51
    }

    #endregion

    #region IHDEnumBedType 床位类型
    /// <summary>
    /// 床位类型
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumBedType : int
    {
        /// <summary>
        /// 男床
        /// </summary>
        [EnumMember]
        MAlE = 49,

        /// <summary>
        /// 女床
        /// </summary>
        [EnumMember]
        FEMALE = 50,

        /// <summary>
        /// 普通床
        /// </summary>
        [EnumMember]
        GENERAL = 57
    }

    #endregion

    #region IHDEnumBillingAttr 计费性质
    /// <summary>
    /// 计费性质
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumBillingAttr : int
    {
        ///<summary>
        ///自然计费
        /// </summary>
        [EnumMember]
        NATURAL_BILLING = 0,

        /// <summary>
        /// 药自备
        /// </summary>
        [EnumMember]
        DRUG_OWN = 1,

        /// <summary>
        /// 手工记费
        /// </summary>
        [EnumMember]
        HANDWORK_BILLING = 2,

        /// <summary>
        /// 不费用
        /// </summary>
        [EnumMember]
        NOT_BILLING = 3,
    }

    #endregion

    #region IHDEnumBusinessMasterType
    /// <summary>
    /// 业务数据请求类型
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumBusinessMasterType : int
    {
        /// <summary>
        /// 搜索病人基本信息
        /// </summary>
        [EnumMember]
        SEARCH_PATIENT_BISIC = 1,
    }
    #endregion

    #region IHDEnumBusinessDetailType
    /// <summary>
    /// 业务明细数据请求类型
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumBusinessDetailType : int
    {
        /// <summary>
        /// 根据病人ID查询病人基本信息
        /// </summary>
        [EnumMember]
        SEARCH_BISIC_INFO = 1,

        /// <summary>
        /// 保存（更新）病人基本信息
        /// </summary>
        [EnumMember]
        UPDATE_BISIC_INFO = 2,

        /// <summary>
        /// 根据住院号查询病人转科信息
        /// </summary>
        [EnumMember]
        SEARCH_TRANSFER_INFO = 3,

        /// <summary>
        /// 取得就诊信息
        /// </summary>
        [EnumMember]
        GET_VISIT_INFO = 4,

        /// <summary>
        /// 查询待入院病人信息
        /// </summary>
        [EnumMember]
        SEARCH_ADMITING_INFO = 5,

        /// <summary>
        /// 查询待转科病人信息
        /// </summary>
        [EnumMember]
        SEARCH_TRANFERING_INFO = 6,

        /// <summary>
        /// 查询待分配病人信息
        /// </summary>
        [EnumMember]
        SEARCH_WAITBED_INFO = 7,

        /// <summary>
        /// 执行病人住院转科业务
        /// </summary>
        [EnumMember]
        PERFORM_IN_OUT_TRANS_DEPT = 8,

        /// <summary>
        /// 执行病人入院出院业务
        /// </summary>
        [EnumMember]
        PERFORM_IN_OUT_TRANS_HOSPITAL = 9,

        /// <summary>
        /// 取消病人住院转科业务
        /// </summary>
        [EnumMember]
        CANCEL_IN_OUT_TRANS_DEPT = 10,

        /// <summary>
        /// 取消病人入院出院业务
        /// </summary>
        [EnumMember]
        CANCEL_IN_OUT_TRANS_HOSPITAL = 11,

        /// <summary>
        /// 保存待分配病人信息
        /// </summary>
        [EnumMember]
        SAVE_WAITBED_INFO = 12,

        /// <summary>
        /// 修改待分配病人信息
        /// </summary>
        [EnumMember]
        UPDATE_WAITBED_INFO = 13,

        /// <summary>
        /// 查询病人出院记录
        /// </summary>
        [EnumMember]
        GET_PREDISCHARGE_INFO = 14,

        /// <summary>
        /// 更新病人出院记录
        /// </summary>
        [EnumMember]
        UPDATE_PREDISCHARGE_INFO = 15,

        /// <summary>
        /// 删除病人出院记录
        /// </summary>
        [EnumMember]
        DELETE_PREDISCHARGE_INFO = 16,

        /// <summary>
        /// 保存ADT操作日志
        /// </summary>
        [EnumMember]
        SAVE_ADT_LOG = 17,

        /// <summary>
        /// 删除待入院信息
        /// </summary>
        [EnumMember]
        DELETE_WAITBED_INFO = 18,

        /// <summary>
        /// 查询在科取消信息
        /// </summary>
        [EnumMember]
        SEARCH_CANCANCEL_IN_DEPT = 19,

        /// <summary>
        /// 查询病人费用明细
        /// </summary>
        [EnumMember]
        SEARCH_CHARGE_DETAIL = 20,

        /// <summary>
        /// 查询待入院信息
        /// </summary>
        [EnumMember]
        SEARCH_WAITQYEUE_INFO = 21,

        /// <summary>
        /// 更新待入院信息
        /// </summary>
        [EnumMember]
        UPDATE_WAITQYEUE_INFO = 22,

        /// <summary>
        /// 查询门诊病历
        /// </summary>
        [EnumMember]
        SEARCH_OUTP_MRS = 23,

        /// <summary>
        /// 保存门诊病历
        /// </summary>
        [EnumMember]
        SAVE_OUTP_MRS = 24,

        /// <summary>
        /// 查询门诊处方
        /// </summary>
        [EnumMember]
        SEARCH_OUTP_PRESCS = 25,

        /// <summary>
        /// 保存门诊处方
        /// </summary>
        [EnumMember]
        SAVE_OUTP_PRESCS = 26,

        #region 门诊治疗
        /// <summary>
        /// 查询门诊治疗
        /// </summary>
        [EnumMember]
        SEARCH_OUTP_TREAT = 27,

        /// <summary>
        /// 保存门诊治疗
        /// </summary>
        [EnumMember]
        SAVE_OUTP_TREAT = 28,

        /// <summary>
        /// 查询门诊医嘱
        /// </summary>
        [EnumMember]
        SEARCH_OUTP_ORDERS = 29,

        /// <summary>
        /// 保存门诊医嘱
        /// </summary>
        [EnumMember]
        SAVE_OUTP_ORDERS = 30,

        /// <summary>
        /// 删除门诊治疗
        /// </summary>
        [EnumMember]
        DELETE_OUTP_TREAT = 31,

        /// <summary>
        /// 修改门诊治疗
        /// </summary>
        [EnumMember]
        UPDATE_OUTP_TREAT = 32,

        /// <summary>
        /// 删除门诊处方医嘱
        /// </summary>
        [EnumMember]
        DELETE_OUTP_PRESC = 33,

        /// <summary>
        /// 修改门诊处方医嘱
        /// </summary>
        [EnumMember]
        UPDATE_OUTP_PRESC = 34,
        #endregion

        #region 病案管理
        /// <summary>
        /// 查询病案
        /// </summary>
        [EnumMember]
        SEARCH_RECORDS = 35,

        /// <summary>
        /// 新建病案
        /// </summary>
        [EnumMember]
        NEW_RECORDS = 36,

        /// <summary>
        /// 病案归档
        /// </summary>
        [EnumMember]
        MOVE_RECORD_IN = 37,

        /// <summary>
        /// 病案全部归档
        /// </summary>
        [EnumMember]
        MOVE_RECORD_OUT = 38,

        /// <summary>
        /// 保存诊断类别
        /// </summary>
        [EnumMember]
        INSERT_DIAGNOSIS_CATEGORY = 39,

        /// <summary>
        /// 删除诊断类别
        /// </summary>
        [EnumMember]
        DELETE_DIAGNOSIS_CATEGORY = 40,

        /// <summary>
        /// 查询诊断信息
        /// </summary>
        [EnumMember]
        SEARCH_DIAGNOSIS_INFO = 41,

        /// <summary>
        /// 保存诊断信息
        /// </summary>
        [EnumMember]
        INSERT_DIAGNOSIS_INFO = 42,

        /// <summary>
        /// 修改诊断信息
        /// </summary>
        [EnumMember]
        UPDATE_DIAGNOSIS_INFO = 43,

        /// <summary>
        /// 删除诊断信息
        /// </summary>
        [EnumMember]
        DELETE_DIAGNOSIS_INFO = 44,

        /// <summary>
        /// 查询并发症
        /// </summary>
        [EnumMember]
        SEARCH_DIAG_COMP = 45,

        /// <summary>
        /// 保存并发症
        /// </summary>
        [EnumMember]
        INSERT_DIAG_COMP = 46,

        /// <summary>
        /// 删除并发症
        /// </summary>
        [EnumMember]
        DELETE_DIAG_COMP = 47,

        /// <summary>
        /// 根据科室查询床位，病人信息
        /// </summary>
        [EnumMember]
        SEARCH_BEDANDPAT = 48,

        /// <summary>
        /// 修改病人床位
        /// </summary>
        [EnumMember]
        PERFORM_CHANGE_BED = 49,
        #endregion

        #region 生命体征
        /// <summary>
        /// 查询生命体征
        /// </summary>
        [EnumMember]
        SEARCH_VITALSIGNS_RECORD = 50,

        /// <summary>
        /// 保存生命体征
        /// </summary>
        [EnumMember]
        SAVE_VITALSIGNS_RECORD = 51,

        /// <summary>
        /// 删除生命体征
        /// </summary>
        [EnumMember]
        DELETE_VITALSIGNS_RECORD = 52,
        #endregion

        #region 医嘱维护
        /// <summary>
        /// 查询医嘱（执照单条医嘱save）
        /// </summary>
        [EnumMember]
        SEARCH_ORDERS = 53,

        /// <summary>
        /// 更新医护执行的医嘱
        /// </summary>
        [EnumMember]
        UPDATE_ORDERS = 54,
        #endregion

        #region 医嘱录入
        /// <summary>
        /// 医生查询医生驻地医嘱
        /// </summary>
        [EnumMember]
        SEARCH_DOCTOR_ORDERS = 55,

        /// <summary>
        /// 保存医生医嘱
        /// </summary>
        [EnumMember]
        SAVE_DOCTOR_ORDERS = 56,

        /// <summary>
        /// 修改医生医嘱
        /// </summary>
        [EnumMember]
        UPDATE_DOCTOR_ORDERS = 57,

        /// <summary>
        /// 保存医嘱明细价格
        /// </summary>
        [EnumMember]
        INSERT_ORDER_PRICE = 58,

        /// <summary>
        /// 删除医嘱明细价格
        /// </summary>
        [EnumMember]
        DELETE_ORDER_PRICE = 59,

        /// <summary>
        /// 删除医生医嘱
        /// </summary>
        [EnumMember]
        DELETE_DOCTOR_ORDERS = 60,
        #endregion

        #region 医嘱申请
        /// <summary>
        /// 查询检查申请
        /// </summary>
        [EnumMember]
        SEARCH_EXAM_APPLY = 61,

        /// <summary>
        /// 保存检查申请
        /// </summary>
        [EnumMember]
        SAVE_EXAM_APPLY = 62,

        /// <summary>
        /// 查询检查预约
        /// </summary>
        [EnumMember]
        SEARCH_EXAM_APPOINT = 63,

        /// <summary>
        /// 修改检查申请
        /// </summary>
        [EnumMember]
        UPDATE_EXAM_APPLY = 64,

        /// <summary>
        /// 查询检验申请
        /// </summary>
        [EnumMember]
        SEARCH_LAB_TEST = 65,

        /// <summary>
        /// 查询检验结果
        /// </summary>
        [EnumMember]
        SEARCH_LAB_TEST_RESULT = 66,

        /// <summary>
        /// 保存检验申请
        /// </summary>
        [EnumMember]
        INSERT_LAB_TEST_APPLY = 67,

        /// <summary>
        /// 删除检验申请
        /// </summary>
        [EnumMember]
        DELETE_LAB_TEST_APPLY = 68,

        /// <summary>
        /// 查询手术申请
        /// </summary>
        [EnumMember]
        SEARCH_OPERATION_INFO = 69,

        /// <summary>
        /// 删除手术申请
        /// </summary>
        [EnumMember]
        DELETE_OPERATION = 70,

        /// <summary>
        /// 保存手术申请
        /// </summary>
        [EnumMember]
        INSERT_OPERATION = 71,

        /// <summary>
        /// 查询手术医嘱
        /// </summary>
        [EnumMember]
        SEARCH_OPERATION_ORDER = 72,

        /// <summary>
        /// 执行标识为0时取消申请。
        /// </summary>
        [EnumMember]
        CANCEL_OPERATION_APPLY = 73,

        /// <summary>
        /// 修改手术申请
        /// </summary>
        [EnumMember]
        UPDATE_OPERATION_INFO = 74,

        /// <summary>
        /// 保存手术申请单
        /// </summary>
        [EnumMember]
        INSERT_OPERATION_APPLY = 75,

        /// <summary>
        /// 保存医嘱明细费用
        /// </summary>
        [EnumMember]
        INSERT_ORDER_COST = 76,

        /// <summary>
        /// 删除医嘱明细费用
        /// </summary>
        [EnumMember]
        DELETE_ORDER_COST = 77,

        /// <summary>
        /// 查询医嘱明细费用
        /// </summary>
        [EnumMember]
        SEARCH_ORDER_COST = 78,
        
        /// <summary>
        /// 修改医嘱明细费用
        /// </summary>
        [EnumMember]
        UPDATE_ORDER_COST_ITEM = 79,

        /// <summary>
        /// 查询输血申请
        /// </summary>
        [EnumMember]
        SEARCH_BLOOD_APPLY = 80,

        /// <summary>
        /// 修改输血申请
        /// </summary>
        [EnumMember]
        UPDATE_BLOOD_APPLY = 81,

        /// <summary>
        /// 保存输血申请
        /// </summary>
        [EnumMember]
        INSERT_BLOOD_APPLY = 82,

        /// <summary>
        /// 查询输血血型
        /// </summary>
        [EnumMember]
        SEARCH_BLOOD_TEST = 83,

        /// <summary>
        /// 保存输血血型
        /// </summary>
        [EnumMember]
        INSERT_BLOOD_TEST = 84,

        /// <summary>
        /// 删除输血申请
        /// </summary>
        [EnumMember]
        DELETE_BLOOD_APPLY = 85,
        #endregion

        #region 检查信息
        /// <summary>
        /// 查询检查信息
        /// </summary>
        [EnumMember]
        SEARCH_EXAM_INFO = 86,

        /// <summary>
        /// 查询检查参数信息
        /// </summary>
        [EnumMember]
        SEARCH_EXAM_DATA_INFO = 87,

        /// <summary>
        /// 查询检查报告信息
        /// </summary>
        [EnumMember]
        SEARCH_EXAM_REPORT_INFO = 88,
        #endregion

        #region 提示管理
        /// <summary>
        /// 保存事件
        /// </summary>
        [EnumMember]
        INSERT_TRAIL_ITEMS = 89,

        /// <summary>
        /// 查询事件
        /// </summary>
        [EnumMember]
        SEARCH_TRAIL_ITEMS = 90,

        /// <summary>
        /// 修改事件
        /// </summary>
        [EnumMember]
        UPDATE_TRAIL_ITEMS = 91,

        /// <summary>
        /// 删除提示
        /// </summary>
        [EnumMember]
        DELETE_REMIND = 92,

        /// <summary>
        /// 查询提示
        /// </summary>
        [EnumMember]
        SEARCH_REMIND = 93,

        /// <summary>
        /// 保存提示
        /// </summary>
        [EnumMember]
        INSERT_REMIND = 94,

        /// <summary>
        /// 修改提示
        /// </summary>
        [EnumMember]
        UPDATE_REMIND = 95,
        #endregion

        #region 出院信息
        /// <summary>
        /// 保存病人出院记录
        /// </summary>
        [EnumMember]
        INSERT_PREDISCHARGE_INFO = 96,
        #endregion

        #region 病区病人统计
        /// <summary>
        /// 根据反注册科室查询病人统计信息
        /// </summary>
        [EnumMember]
        SERACH_PAT_COUNT = 97,
        #endregion

        #region 护士执行
        /// <summary>
        /// 检查取消单条申请
        /// </summary>
        [EnumMember]
        CANCEL_EXAM_APPLY = 98,

        /// <summary>
        /// 修改检验申请
        /// </summary>
        [EnumMember]
        UPDATE_LAB_TEST_APPLY = 99,

        /// <summary>
        /// 决定提交
        /// </summary>
        [EnumMember]
        SUBMIT_RECORD = 100,

        /// <summary>
        /// 取消提交
        /// </summary>
        [EnumMember]
        CANCEL_SUBMIT_RECORD = 101,

        /// <summary>
        /// 查询医嘱单数据
        /// </summary>
        [EnumMember]
        SEARCH_ORDER_SHEET_IMAGE = 102,

        /// <summary>
        /// 插入医嘱单数据
        /// </summary>
        [EnumMember]
        INSERT_ORDER_SHEET_IMAGE = 103,

        /// <summary>
        /// 查询输血申请医嘱
        /// </summary>
        [EnumMember]
        SEARCH_BLOOD_TRANSFUSION = 104,

        /// <summary>
        /// 删除医嘱单数据
        /// </summary>
        [EnumMember]
        DELETE_ORDER_SHEET_IMAGE = 105,

        /// <summary>
        ///查询病人就诊及诊断信息 -320 
        /// </summary>
        [EnumMember]
        GET_VISITANDDIAGNISIS_INFO = 106,

        /// <summary>
        ///插入药房发药记录 -350
        /// </summary>
        [EnumMember]
        INSERT_DRUG_DISPENSE_REC = 107,

        /// <summary>
        ///修改医疗质量消息 -360
        /// </summary>
        [EnumMember]
        UPDATE_MEDICAL_QC_MSG = 108,

        /// <summary>
        ///查询医疗质量消息 370
        /// </summary>
        [EnumMember]
        SELECT_MEDICAL_QC_MSG = 109,

        /// <summary>
        ///保存门诊检验申请 380
        /// </summary>
        [EnumMember]
        SAVE_OUTP_LAB_TEST_APPLY = 110,

        /// <summary>
        ///保存住院检验申请 390
        /// </summary>
        [EnumMember]
        SAVE_INP_LAB_TEST_APPLY = 111,

        /// <summary>
        /// 插入医生医嘱信息 400 用于插入住院病人护士,药房下达医嘱
        /// </summary>
        [EnumMember]
        INSERT_DOCTOR_ORDERS = 112,

        /// <summary>
        /// 医嘱转抄 410
        /// </summary>
        [EnumMember]
        TRANSCRIBE_DOCTOR_ORDERS = 113,

        /// <summary>
        /// 保存病历摘要
        /// </summary>
        [EnumMember]
        SAVE_SUMMARY = 114,

        /// <summary>
        /// 修改病人科室信息
        /// </summary>
        [EnumMember]
        UPDATE_PATIENT_DEPT_INFO = 115,

        /// <summary>
        /// 修改医嘱单数据
        /// </summary>
        [EnumMember]
        SAVE_ORDER_SHEET_IMAGE = 116,

        /// <summary>
        /// 门诊取药使用，插入处方及其医嘱
        /// </summary>
        [EnumMember]
        SAVE_OUTP_TREAT_PRESC = 117,

        /// <summary>
        /// 保存事件及提示
        /// </summary>
        [EnumMember]
        INSERT_TRAIL_ITEMS_AND_REMAIND = 118,

        /// <summary>
        /// 删除事件及提示
        /// </summary>
        [EnumMember]
        DELETE_TRAIL_ITEMS_AND_REMAIND = 119,

        /// <summary>
        /// 修改事件及提示
        /// </summary>
        [EnumMember]
        UPDATE_TRAIL_ITEMS_AND_REMAIND = 120,

        /// <summary>
        /// 修改病人出院记录
        /// </summary>
        [EnumMember]
        SAVE_PREDISCHARGE_INFO = 121,

        /// <summary>
        /// 取消医嘱转抄 420
        /// </summary>
        [EnumMember]
        CANCEL_TRANSCRIBE_DOCTOR_ORDERS = 122,

        /// <summary>
        /// 修改检查模版
        /// </summary>
        [EnumMember]
        UPDATE_EXAM_TEMPLATE = 123,

        /// <summary>
        /// 修改检验模版
        /// </summary>
        [EnumMember]
        UPDATE_LAB_TEST_TEMPLATE = 124,

        /// <summary>
        /// 修改组医嘱
        /// </summary>
        [EnumMember]
        UPDATE_GROUP_ORDERS = 125,

        /// <summary>
        /// 查询住院处方
        /// </summary>
        [EnumMember]
        GET_INP_PRESC = 126,

        /// <summary>
        /// 新增住院处方
        /// </summary>
        [EnumMember]
        SAVE_INP_PRESC = 127,

        /// <summary>
        /// 查询床位
        /// </summary>
        [EnumMember]
        SEARCH_BED_INFO = 128,

        /// <summary>
        /// 删除床位
        /// </summary>
        [EnumMember]
        DELETE_BED_INFO = 129,

        /// <summary>
        /// 保存床位
        /// </summary>
        [EnumMember]
        INSERT_BED_INFO = 130,

        /// <summary>
        /// 修改床位
        /// </summary>
        [EnumMember]
        UPDATE_BED_INFO = 131,

        /// <summary>
        /// 查询组医嘱
        /// </summary>
        [EnumMember]
        SEARCH_GROUP_ORDERS = 132,

        /// <summary>
        /// 删除组医嘱
        /// </summary>
        [EnumMember]
        DELETE_GROUP_ORDERS = 133,

        /// <summary>
        /// 新增组医嘱
        /// </summary>
        [EnumMember]
        INSERT_GROUP_ORDERS = 134,

        /// <summary>
        /// 查询当前执行时间
        /// </summary>
        [EnumMember]
        GET_DEFAULT_SCHEDULE = 135,

        /// <summary>
        /// Doctor执行医嘱
        /// </summary>
        [EnumMember]
        DOCTOR_SAVE_EXECUTED_ORDERS = 136,

        /// <summary>
        /// Nurse执行医嘱
        /// </summary>
        [EnumMember]
        NURSE_SAVE_EXECUTED_ORDERS = 137,

        /// <summary>
        /// 查询药物库存
        /// </summary>
        [EnumMember]
        SEARCH_DRUG_STOCK = 138,

        /// <summary>
        /// 查询药物字典
        /// </summary>
        [EnumMember]
        SEARCH_DRUG_DICT = 139,

        /// <summary>
        /// 查询药物信息
        /// </summary>
        [EnumMember]
        SEARCH_DRUG_INFO = 140,

        /// <summary>
        /// 更新药物库存
        /// </summary>
        [EnumMember]
        UPDATE_DRUG_STOCK = 141,

        /// <summary>
        /// 检查套查询
        /// </summary>
        [EnumMember]
        SEARCH_EXAM_TEMPLATE = 142,

        /// <summary>
        /// 检查套新增
        /// </summary>
        [EnumMember]
        INSERT_EXAM_TEMPLATE = 143,

        /// <summary>
        /// 检查套删除
        /// </summary>
        [EnumMember]
        DELETE_EXAM_TEMPLATE = 144,

        /// <summary>
        /// 查询辅助检查申请
        /// </summary>
        [EnumMember]
        SEARCH_EXAM_APPLY_ASSIST = 145,
       
        /// <summary>
        /// 查询手术医嘱及报告
        /// </summary>
        [EnumMember]
        SEARCH_OPERATION_REPORT = 146,
        
        /// <summary>
        /// 查询检验申请单
        /// </summary>
        [EnumMember]
        GET_LAB_SHEET = 147,
        
        ///<summary>
        /// 检验套模板查询
        /// </summary>
        [EnumMember]
        SEARCH_LAB_TEST_TEMPLATE = 148,
        
        ///<summary>
        /// 检验套模板新增
        /// </summary>
        [EnumMember]
        INSERT_LAB_TEST_TEMPLATE = 149,
        
        ///<summary>
        /// 检验套模板删除
        /// </summary>
        [EnumMember]
        DELETE_LAB_TEST_TEMPLATE = 150,
        
        /// <summary>
        /// 查询检验报告单信息 -2480
        /// </summary>
        [EnumMember]
        SEARCH_LAB_TEST_REPORT = 151,
        
        /// <summary>
        /// 查询药品明细类和检验检查申请单项目类关系 -2560
        /// </summary>
        [EnumMember]
        SEARCH_LAB_ITEM_VS_CLASS = 152,
        
        /// <summary>
        /// 获取病人病历 -2440
        /// </summary>
        [EnumMember]
        GET_EMR_TIME_LINE = 153,
        
        /// <summary>
        /// 获取病人影像信息 -2430
        /// </summary>
        [EnumMember]
        GET_DICOM_SETTING_INFO = 154,
        
        /// <summary>
        /// 插入体征平面图位置 -2470
        /// </summary>
        [EnumMember]
        INSERT_ACT_INDEX = 155,
        
        /// <summary>
        /// 修改体征平面图位置
        /// </summary>
        [EnumMember]
        UPDATE_ACT_INDEX = 156,
        
        /// <summary>
        ///获取体征平面图位置内容级位置 -2460
        /// </summary>
        [EnumMember]
        GET_ACT_INDEX = 157,
        
        /// <summary>
        /// 获取病人科室转入转出时间 -2450
        /// </summary>
        [EnumMember]
        GET_ADT_LOG = 158,

        /// <summary>
        /// 普通护理记录查询 -3300
        /// </summary>
        [EnumMember]
        SEARCH_NORMAL_NURSE_RECORD = 159,

        /// <summary>
        /// 普通护理记录保存 -3310
        /// </summary>
        [EnumMember]
        INSERT_NORMAL_NURSE_RECORD = 160,

        /// <summary>
        /// 普通护理记录删除 -3320
        /// </summary>
        [EnumMember]
        DELETE_NORMAL_NURSE_RECORD = 161,

        /// <summary>
        /// 特殊护理记录查询 -3330
        /// </summary>
        [EnumMember]
        SEARCH_SPECIAL_NURSE_RECORD = 162,

        /// <summary>
        /// 特殊护理记录保存 -3340
        /// </summary>
        [EnumMember]
        INSERT_SPECIAL_NURSE_RECORD = 163,

        /// <summary>
        /// 特殊护理记录删除 -3350
        /// </summary>
        [EnumMember]
        DELETE_SPECIAL_NURSE_RECORD = 164,

        /// <summary>
        /// 病重（病危）护理记录查询 -3360
        /// </summary>
        [EnumMember]
        SEARCH_ILL_NURSE_RECORD = 165,

        /// <summary>
        /// 病重（病危）护理记录保存 -3370
        /// </summary>
        [EnumMember]
        INSERT_ILL_NURSE_RECORD = 166,

        /// <summary>
        /// 病重（病危）护理记录删除 -3380
        /// </summary>
        [EnumMember]
        DELETE_ILL_NURSE_RECORD = 167,

        /// <summary>
        /// 普通护理记录单--专用ACTIVEX登记查询 -3390
        /// </summary>
        [EnumMember]
        SEARCH_NORMAL_NURSE_IMAGE_SHEET = 168,

        /// <summary>
        /// 普通护理记录单--专用ACTIVEX登记查询 -3400
        /// </summary>
        [EnumMember]
        INSERT_NORMAL_NURSE_IMAGE_SHEET = 169,

        /// <summary>
        /// 取病人病案号
        /// </summary>
        [EnumMember]
        GET_PAT_MR_INFO = 170,

        /// <summary>
        /// 取护理重点和护理计划系统模板信息-3401
        /// </summary>
        [EnumMember]
        GET_CRITICALTENDPLAN_TEMPLATE = 171, 

        /// <summary>
        /// 保存科室自定义模板信息,包括护理重点和护理计划-3402
        /// </summary>
        [EnumMember]
        SAVE_CRITICALTENDPLAN_TEMPLATE = 172,

        /// <summary>
        /// 保存提示-3403
        /// </summary>
        [EnumMember]
        SAVE_REMIND = 173,
 
        /// <summary>
        /// 保存科内处方-3404
        /// </summary>
        [EnumMember]
        SAVE_INHOS_PRESC = 174,

        /// <summary>
        /// 删除科内处方-3406
        /// </summary>
        [EnumMember]
        DELETE_INHOS_PRESC = 175,

        /// <summary>
        /// 查询科内处方-3407
        /// </summary>
        [EnumMember]
        SEARCH_INHOS_PRESC = 176,

        /// <summary>
        /// 删除输血申请-3408
        /// </summary>
        [EnumMember]
        DELETE_BLOOD_TRANSFUSION = 177,

        /// <summary>
        /// 保存输血申请-3409
        /// </summary>
        [EnumMember]
        INSERT_BLOOD_TRANSFUSION = 178,
     
        /// <summary>
        /// 同步住院病人信息
        /// </summary>
        [EnumMember]
        SEARCH_HOSPTOMI = 179,

        /// <summary>
        /// 天数查询
        /// </summary>
        [EnumMember]
        SEARCH_MIQUERY = 180,

        /// <summary>
        ///   个人工作量  -3925
        /// </summary>
        [EnumMember]
        INSERT_MEDICAL_WORD_REC = 181
        #endregion
    }

    #endregion

    #region IHDEnumDiagnosisType 诊断类型
    /// <summary>
    /// Enum IHDEnumDiagnosisType
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumDiagnosisType : int
    {
        /// <summary>
        /// 门诊诊断
        /// </summary>
        [EnumMember]
        CLINIC_DIAGNOSIS = 49,

        /// <summary>
        /// 入院诊断
        /// </summary>
        [EnumMember]
        ADMISSION_DIAGNOSIS = 50,

        /// <summary>
        /// 出院诊断
        /// </summary>
        [EnumMember]
        DISCHARGE_DIAGNOSIS = 51,

        /// <summary>
        /// 病理诊断
        /// </summary>
        [EnumMember]
        PATHOLOGY_DIAGNOSIS = 56,

        /// <summary>
        /// 感染诊断
        /// </summary>
        [EnumMember]
        INFECTION_DIAGNOSIS = 54,

        /// <summary>
        /// 损伤中毒诊断
        /// </summary>
        [EnumMember]
        INJURIES_POISONING_DIAGNOSIS = 55,

        /// <summary>
        /// 手术并发症
        /// </summary>
        [EnumMember]
        OPERATION_COMPLICATION_DIAGNOSIS = 52,

        /// <summary>
        /// 并发症
        /// </summary>
        [EnumMember]
        COMPLICATION_DIAGNOSIS = 53,

        /// <summary>
        /// 死亡诊断
        /// </summary>
        [EnumMember]
        DEAD_DIAGNOSIS = 57,

        /// <summary>
        /// 其他诊断
        /// </summary>
        [EnumMember]
        OTHER_DIAGNOSIS = 65,

        /// <summary>
        /// 主要诊断（出院诊断）
        /// </summary>
        PatDiagnosisMainDiagnosis = DISCHARGE_DIAGNOSIS
    }

    #endregion

    #region IHDEnumClinicType
    /// <summary>
    /// Enum IHDEnumClinicType
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumClinicType : int
    {
        /// <summary>
        /// PERSONAL
        /// </summary>
        [EnumMember]
        PERSONAL = 48,

        /// <summary>
        /// GROUP
        /// </summary>
        [EnumMember]
        GROUP = 49
    }
    #endregion

    #region IHDEnumMrSummaryType  病程录类型
    /// <summary>
    /// Enum IHDEnumMrSummaryType
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumMrSummaryType : int
    {
        /// <summary>
        /// 入院记录
        /// </summary>
        [EnumMember]
        ADMISSION_NOTES = 48,

        /// <summary>
        /// 病程录
        /// </summary>
        [EnumMember]
        SUMMARY_COURSE = 49,

        /// <summary>
        /// 麻醉记录
        /// </summary>
        [EnumMember]
        ANAESTHESIA_REC = 50,

        /// <summary>
        /// 手术记录
        /// </summary>
        [EnumMember]
        OPERATION_REC = 51,

        /// <summary>
        /// 会诊记录
        /// </summary>
        [EnumMember]
        CONSULTATION_REC = 52,

        /// <summary>
        /// 术后病程
        /// </summary>
        [EnumMember]
        AO_SUMMARY_COURSE = 53,

        /// <summary>
        /// 交班记录
        /// </summary>
        [EnumMember]
        PASS_SHIFT_REC = 54,

        /// <summary>
        /// 接班记录
        /// </summary>
        [EnumMember]
        READ_SHIFT_REC = 55,

        /// <summary>
        /// 转科连接
        /// </summary>
        [EnumMember]
        TRANSFER_AND_CONTACT_DEPT = 56,

        /// <summary>
        /// 转科病程
        /// </summary>
        [EnumMember]
        TRANSFER_DEPT_SUMMARY_COURSE = 57,

        /// <summary>
        /// 转科交接
        /// </summary>
        [EnumMember]
        TRANSFER_DEPT_COMMITMENT = 58,

        /// <summary>
        /// 转入科病程
        /// </summary>
        [EnumMember]
        TRANSFER_IN_DEPT_SUMMARY_COURSE = 59,

        /// <summary>
        /// 阶段小结
        /// </summary>
        [EnumMember]
        STAGE_SUMMARY = 60,

        /// <summary>
        /// 出院小结
        /// </summary>
        [EnumMember]
        DISCHARGE_SUMMARY = 61,

        /// <summary>
        /// 抢救记录
        /// </summary>
        [EnumMember]
        RESCURE_REC = 62,

        /// <summary>
        /// 死亡记录
        /// </summary>
        [EnumMember]
        DEAD_REC = 63,

        /// <summary>
        /// 死亡病例讨论
        /// </summary>
        [EnumMember]
        DEAD_CASE_DISCUSS = 64,

        /// <summary>
        /// 死亡小结
        /// </summary>
        [EnumMember]
        DEAD_SUMMARY = 65
    }

    #endregion

    #region IHDEnumMrType 病计类型
    /// <summary>
    /// Enum IHDEnumMrType
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumMrType : int
    {
        /// <summary>
        /// OUTP_MR
        /// </summary>
        [EnumMember]
        OUTP_MR = 48,

        /// <summary>
        /// IN_MR
        /// </summary>
        [EnumMember]
        IN_MR = 49
    }
    #endregion

    #region IHDEnumOperationApplyStatus
    /// <summary>
    /// Enum IHDEnumOperationApplyStatus
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumOperationApplyStatus : int
    {
        /// <summary>
        /// MANAGING
        /// </summary>
        [EnumMember]
        MANAGING = 48,

        /// <summary>
        /// DOCTOR_ISSUED
        /// </summary>
        [EnumMember]
        DOCTOR_ISSUED = 49,

        /// <summary>
        /// NURSE_EXECUTED
        /// </summary>
        [EnumMember]
        NURSE_EXECUTED = 50,

        /// <summary>
        /// CANCEL
        /// </summary>
        [EnumMember]
        CANCEL = 51
    }
    #endregion

    #region IHDEnumIndicator 预约标识
    /// <summary>
    /// Enum IHDEnumIndicator
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumIndicator : int
    {
        /// <summary>
        /// NORMAL
        /// </summary>
        [EnumMember]
        NORMAL = 49,

        /// <summary>
        /// ORDERS
        /// </summary>
        [EnumMember]
        ORDERS = 50,

        /// <summary>
        /// CHARGE
        /// </summary>
        [EnumMember]
        CHARGE = 51
    }
    #endregion

    #region IHDEnumPreOperativeIndicator
    /// <summary>
    /// Enum IHDEnumPreOperativeIndicator
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumPreOperativeIndicator : int
    {

        /// <summary>
        /// NORMAL
        /// </summary>
        [EnumMember]
        NORMAL = 49,

        /// <summary>
        /// PREOPERATIVE_VISIT
        /// </summary>
        [EnumMember]
        PREOPERATIVE_VISIT = 50
    }
    #endregion

    #region IHDEnumAccountingMode 计费模式
    /// <summary>
    /// Enum IHDEnumAccountingMode
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumAccountingMode : int
    {
        /// <summary>
        /// ACCOUNTING
        /// </summary>
        [EnumMember]
        ACCOUNTING = 48,

        /// <summary>
        /// NOT_ACCOUNTING
        /// </summary>
        [EnumMember]
        NOT_ACCOUNTING = 49
    }
    #endregion

    #region IHDEnumClinicOperationStatus 作废状态
    /// <summary>
    /// 作废状态
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumClinicOperationStatus : int
    {
        /// <summary>
        /// 正常
        /// </summary>
        [EnumMember]
        RECORDING = 48,

        /// <summary>
        /// 取消
        /// </summary>
        [EnumMember]
        CANCEL = 49
    }
    #endregion

    #region IHDEnumDeptClinicAttr  科室临床性质
    /// <summary>
    /// 科室临床性质
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumDeptClinicAttr : int
    {
        /// <summary>
        /// CLINICAL
        /// </summary>
        [EnumMember]
        CLINICAL = 0,

        /// <summary>
        /// ASSIST_CLINICAL
        /// </summary>
        [EnumMember]
        ASSIST_CLINICAL = 1,

        /// <summary>
        /// NURSING
        /// </summary>
        [EnumMember]
        NURSING = 2,

        /// <summary>
        /// OFFICE
        /// </summary>
        [EnumMember]
        OFFICE = 3,

        /// <summary>
        /// OTHER
        /// </summary>
        [EnumMember]
        OTHER = 9
    }
    #endregion

    #region IHDEnumMrDetailType  病例明细类型
    /// <summary>
    /// 病例明细类型
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumMrDetailType : int
    {
        /// <summary>
        /// 手术明细
        /// </summary>
        [EnumMember]
        OPERATION_INFO_TYPE = 48
    }
    #endregion

    #region IHDEnumOrderStatus 医嘱申请单执行状态标识
    // IHDEnumOrderStatus is built from IHDEnumCommon.cs (the doctor orders' codes); this copy stays out.
#if IHDENUMORDERSTATUS_APPLY_COPY

    /// <summary>
    /// 医嘱申请单执行状态标识
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumOrderStatus : int
    {
        /// <summary>
        /// 申请
        /// </summary>
        [EnumMember]
        APPLY = 48,

        /// <summary>
        /// 受理
        /// </summary>
        [EnumMember]
        ACCEPT = 49,

        /// <summary>
        /// 执行
        /// </summary>
        [EnumMember]
        EXECUTE = 50,

        /// <summary>
        /// 取消
        /// </summary>
        [EnumMember]
        CANCEL = 51
    }
#endif
    #endregion

    #region IHDEnumEvtHandleStatus 提示处理状态标识
    /// <summary>
    /// 提示处理状态
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumEvtHandleStatus : int
    {
        /// <summary>
        /// 等待处理
        /// </summary>
        [EnumMember]
        WAITHANDLE = 48,

        /// <summary>
        /// 正在处理
        /// </summary>
        [EnumMember]
        HANDLING = 49,

        /// <summary>
        /// 处理失败
        /// </summary>
        [EnumMember]
        HANDLEFAILURE = 50
    }
    #endregion

    #region IHDEnumNormalState 正常状态
    /// <summary>
    /// 正常状态
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumNormalState : int
    {
        /// <summary>
        /// 正常
        /// </summary>
        [EnumMember]
        NORMAL = 48,

        /// <summary>
        /// 取消
        /// </summary>
        [EnumMember]
        CANCEL = 49
    }
    #endregion

    #region IHDEnumIsolationIndicator 隔离标识
    /// <summary>
    /// 隔离标识
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumIsolationIndicator : int
    {
        /// <summary>
        /// 普通
        /// </summary>
        [EnumMember]
        NORMAL = 1,

        /// <summary>
        /// 隔离
        /// </summary>
        [EnumMember]
        ISOLATION = 2,

        /// <summary>
        /// 放化疗
        /// </summary>
        [EnumMember]
        RADIATION = 3
    }
    #endregion

    #region IHDEnumExecuteOrderType 执行单医嘱操作类型
    /// <summary>
    /// 执行单医嘱操作类型
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumExecuteOrderType : int
    {
        /// <summary>
        /// 新开医嘱
        /// </summary>
        [EnumMember]
        NEW_ORDER = 0,

        /// <summary>
        /// ///停止医嘱
        /// </summary>
        [EnumMember]
        NEW_STOP = 1
    }
    #endregion    
    
    #region IHDEnumExamMode 检查模式
    /// <summary>
    /// 检查模式
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumExamMode : int
    {
        /// <summary>
        /// 病区登记
        /// </summary>
        [EnumMember]
        WARD = 65,

        /// <summary>
        /// 检查科室登记
        /// </summary>
        [EnumMember]
        EXAM_DEPT = 66,

        /// <summary>
        /// 床边移动登记WF
        /// </summary>
        [EnumMember]
        INBED = 49
    }
    #endregion

    #region IHDEnumCancelValid 取消有效性
    /// <summary>
    /// 取消有效性
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumCancelValid : int
    {
        /// <summary>
        /// 可以取消
        /// </summary>
        [EnumMember]
        CAN_CANCEL,

        /// <summary>
        /// 有医嘱
        /// </summary>
        [EnumMember]
        HAVE_ORDER,

        /// <summary>
        /// 有计费
        /// </summary>
        [EnumMember]
        HAVE_BILL,
        Can_Cancel = CAN_CANCEL,
        CanNotCancel_Order = HAVE_ORDER,
        CanNotCancel_Bill = HAVE_BILL
    }
    #endregion

    #region IHDEnumBillingIndicator 取药或取医嘱标识
    /// <summary>
    /// 取药标识
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumBillingIndicator : int
    {
        /// <summary>
        /// 计费
        /// </summary>
        [EnumMember]
        Billing = 1,

        /// <summary>
        /// 未计费
        /// </summary>
        [EnumMember]
        unBilling = 0
    }
    #endregion   

    #region IHDEnumEmergencyIndicator 预约标识
    /// <summary>
    /// 预约标识
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumEmergencyIndicator : int
    {
        /// <summary>
        /// 选择预约日期
        /// </summary>
        [EnumMember]
        CHOOSE_DATE = 0,

        /// <summary>
        /// 紧急
        /// </summary>
        [EnumMember]
        EMERGENCY = 1
    }

    #endregion   
   
    #region IHDEnumFollowupVisitStatus 随访状态
    /// <summary>
    /// 随访状态
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumFollowupVisitStatus : int
    {
        /// <summary>
        /// 未随访
        /// </summary>
        [EnumMember]
        NOTVISITED = 48,

        /// <summary>
        /// 正进行随访
        /// </summary>
        [EnumMember]
        VISITING = 49,

        /// <summary>
        /// 已处理
        /// </summary>
        [EnumMember]
        VISITED = 50,

        /// <summary>
        /// 停止
        /// </summary>
        [EnumMember]
        STOPED = 51
    }

    #endregion

    #region IHDEnumIsPrimaryRole 主从角色
    /// <summary>
    /// 主从角色
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumIsPrimaryRole : int
    {
        /// <summary>
        /// 从角色
        /// </summary>
        [EnumMember]
        Lesser = 0,

        /// <summary>
        /// 主角色
        /// </summary>
        [EnumMember]
        Primary = 1
    }

    #endregion

    #region IHDEnumIPCharge 计价状态
    /// <summary>
    /// 计价状态
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumIPCharge : int
    {
        /// <summary>
        /// 不计价
        /// </summary>
        [EnumMember]
        NOT_CHARGE = 48,

        /// <summary>
        /// 计价
        /// </summary>
        [EnumMember]
        CHARGE = 49
    }
    #endregion

    #region IHDEnumComputerValid 带外方式
    /// <summary>
    /// 带外方式
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumComputerValid : int
    {
        /// <summary>
        /// ///不走带外通道，直接登陆
        /// </summary>
        [EnumMember]
        CLOSE = 48,

        /// <summary>
        /// ///带外通过ID验证
        /// </summary>
        [EnumMember]
        USER_ID = 49,

        /// <summary>
        /// ///带外通过IP验证
        /// </summary>
        [EnumMember]
        IP_ADDRESS = 50,

        /// <summary>
        /// ///带外通过MAC验证
        /// </summary>
        [EnumMember]
        MAC_ADDRESS = 51,

        /// <summary>
        /// ///带外通过硬盘验证
        /// </summary>
        [EnumMember]
        HD_ID = 52,

        /// <summary>
        /// 按机器名验证
        /// </summary>
        [EnumMember]
        MachineNameValidate = 53,

        /// <summary>
        /// 按机器随机号验证
        /// </summary>
        [EnumMember]
        MachineRandomNOValidate = 54,

        /// <summary>
        /// UserAdminService 所用的名字：不验证计算机（同 CLOSE）、按硬盘号（同 HD_ID）、按 MAC 地址（同 MAC_ADDRESS）
        /// </summary>
        WebServiceNoValidate = CLOSE,
        HDSerialNOValidate = HD_ID,
        MacAdreesValidate = MAC_ADDRESS
    }
    #endregion
    
    #region IHDEnumCommunicableDisease 传染病查询类型
    /// <summary>
    /// 传染病查询类型,布尔型应用程序字典用
    /// </summary>
    [DataContract]
    public enum IHDEnumCommunicableDiseaseQryType
    {
        /// <summary>
        /// 全部
        /// </summary>
        [EnumMember]
        All,

        /// <summary>
        /// 传染病
        /// </summary>
        [EnumMember]
        CommunicableDisease
    }
    #endregion

    #region IHDEnumDepartmentAttribute  科室临床性质
    /// <summary>
    /// ///区分门急诊科室和住院科室
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumDeptOutpOrInp : int
    {
        /// <summary>
        /// ///门急诊
        /// </summary>
        [EnumMember]
        OUTP = 0,

        /// <summary>
        /// ///住院部
        /// </summary>
        [EnumMember]
        INP = 1,

        /// <summary>
        /// ///门诊住院都适应
        /// </summary>
        [EnumMember]
        OUTP_INP = 2,

        /// <summary>
        /// ///其他科室
        /// </summary>
        [EnumMember]
        OTHER = 9
    }
    #endregion

    #region IHDEnumIsPrimaryRole 激活侯补角色
    /// <summary>
    /// 激活侯补角色
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumIsActiveRole : int
    {
        /// <summary>
        /// 从角色
        /// </summary>
        [EnumMember]
        NotActive = 0,

        /// <summary>
        /// 主角色
        /// </summary>
        [EnumMember]
        Active = 1
    }

    #endregion

    #region IHDEnumIPCharge 诊断类型
    /// <summary>
    /// 诊断类型
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumIPDiagnosisType : int
    {
        /// <summary>
        /// 中医症候诊断
        /// </summary>
        [EnumMember]
        CLINIC_ZYZAN = 80
    }
    #endregion

    #region IHDEnumDiagnosisModeUse  诊断模式在住院处方权限中的使用情况
    /// <summary>
    /// 诊断模式在住院处方权限中的使用情况
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumDiagnosisModeUse : int
    {
        /// <summary>
        /// 普通
        /// </summary>
        [EnumMember]
        NORMAL = 80,

        /// <summary>
        /// 中医证候
        /// </summary>
        [EnumMember]
        CLINIC_ZYZAN = 81
    }
    #endregion

    #region IHDEnumIHDEnumDischargeDisposition 出院转归
    /// <summary>
    /// 出院转归
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumDischargeDisposition : int
    {
        /// <summary>
        /// 正常
        /// </summary>
        [EnumMember]
        NORMAL = 49,

        /// <summary>
        /// 转院
        /// </summary>
        [EnumMember]
        TRANSFER_HOSPITAL = 50,

        /// <summary>
        /// 死亡
        /// </summary>
        [EnumMember]
        DEAD = 51
    }
    #endregion

    #region IHDEnumBloodUsingState 用血状态
    /// <summary>
    /// 用血状态
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumBloodUsingState : int
    {
        /// <summary>
        /// 紧急
        /// </summary>
        [EnumMember]
        EMERGENCY = 49,

        /// <summary>
        /// 计划
        /// </summary>
        [EnumMember]
        PLANNED = 50,

        /// <summary>
        /// 备血
        /// </summary>
        [EnumMember]
        PREPARED = 51
    }
    #endregion

    #region IHDEnumContentType 内容类型
    /// <summary>
    /// 内容类型
    /// </summary>
    [DataContract]
    [Flags]
    public enum IHDEnumContentType : int
    {
        /// <summary>
        /// 格式化文本
        /// </summary>
        [EnumMember]
        FORMATTED_TEXT = 1,

        /// <summary>
        /// FTP路径
        /// </summary>
        [EnumMember]
        FTP_PATH = 2,

        /// <summary>
        /// 超链接
        /// </summary>
        [EnumMember]
        HYPERLINK = 3
    }
    #endregion
}
