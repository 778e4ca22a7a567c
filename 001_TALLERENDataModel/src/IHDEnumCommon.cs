using System;
using System.Runtime.Serialization; //引用系统程序集

namespace TALLEREN.DataModel
{
    #region 通用

    /// <summary>
    /// Members go over the wire by name because of EnumMember, so renaming one changes the contract
    /// for every service that exchanges it. The numbers are also kept in data, so never renumber.
    /// OTHER is 9, not a bit after IN_HOSPITAL.
    /// Clinical (4) and Medical (16) are bits that OTHER (1 | 8) does not hold.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumPosition
    {
        [EnumMember]
        CLINIC = 1,
        [EnumMember]
        IN_HOSPITAL = 2,
        [EnumMember]
        OTHER = 9,
        [EnumMember]
        Clinical = 4,//临床
        [EnumMember]
        Medical = 16//医技
    }

    /// <summary>
    /// Common is 0, the value a field holds when nothing was set.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumMilitaryIndicator
    {
        [EnumMember]
        Common = 0,
        [EnumMember]
        Military = 1
    }

    /// <summary>
    /// unPrinted is 0, so a field that was never set reads as unPrinted.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumPrintIndicator
    {
        [EnumMember]
        Printed = 1,
        [EnumMember]
        unPrinted = 0
    }

    /// <summary>
    /// Common is 0, so an unset field means normal priority.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumPriorityIndicator
    {
        [EnumMember]
        Common = 0,
        [EnumMember]
        HighPriority = 1
    }

    /// <summary>
    /// Each value is the character code of the quoted digit. For example, '1' is 49 and '0' is 48.
    /// Cast with (char) to get the one-character code that is stored.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumPatAdmCondition
    {
        [EnumMember]
        DANGER = '1',
        [EnumMember]
        ERGENT = '2',
        [EnumMember]
        NORMAL = '3',
        [EnumMember]
        OTHERS = '0',
    }
    /// <summary>
    /// Values are character codes: Unchecked '0' is 48 and CANCEL '4' is 52. The numeric order
    /// follows the digits, so comparing values orders them by code, not by clinical meaning.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumOrderStatus
    {
        [EnumMember]
        Unchecked = '0', //(未检查的)
        [EnumMember]
        NEW = '1',      //(已下达)
        [EnumMember]
        EXECUTE = '2',  //(被执行)
        [EnumMember]
        STOP = '3',     //(已停止)
        [EnumMember]
        CANCEL = '4',   //(已取消)
        [EnumMember]
        AcceptedbyWard = '9', //(病区已接收)
        [EnumMember]
        Aduited = 'A',   //(已审核)
        /// <summary>
        /// 订单服务用的名字，同 NEW
        /// </summary>
        Entered = NEW,
        /// <summary>
        /// 订单服务用的名字，同 NEW
        /// </summary>
        osNew = NEW,
        /// <summary>
        /// 订单服务用的名字，同 EXECUTE
        /// </summary>
        Executed = EXECUTE
    }

    /// <summary>
    /// The codes go on from '5' to '9' after IHDEnumOrderStatus's '0' to '4', but the two sets overlap
    /// at '9': Archived here, AcceptedbyWard there.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumOrderPerformStatus 
    {
        [EnumMember]
        Applied = '5',      //已申请
        [EnumMember]
        PERFORMED = '6',    //已执行
        [EnumMember]
        PRIMARY_REPORT = '7',    //初步报告
        [EnumMember]
        VALIDATE_REPORT = '8',  //核实报告
        [EnumMember]
        Archived = '9',  //已归档
    }
    /// <summary>
    /// Letter codes: MEDICAL 'A' is 65 and OTHER 'Z' is 90. Convert with (char) to get the stored
    /// one-letter class.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumOrderClass
    {
        [EnumMember]
        MEDICAL = 'A', // (西医)
        [EnumMember]
        TCMEDICAL = 'B',  //(中医)
        [EnumMember]
        LABORATORY = 'C', //(实验室)
        [EnumMember]
        EXAMINATION = 'D', //(检查)
        [EnumMember]
        TREATMENT = 'E', //(治疗)
        [EnumMember]
        OPERATION = 'F', //(手术)
        [EnumMember]
        ANAESTHESIA = 'G', //(麻醉)
        [EnumMember]
        NURSE = 'H', //(护理)
        [EnumMember]
        MEAL = 'I', //   (膳食)
        /// <summary>
        /// 订单服务用的名字，同 MEDICAL
        /// </summary>
        DRUG = MEDICAL,
        [EnumMember]
        OTHER = 'Z' //  (其他)
    }
    /// <summary>
    /// Digit and letter codes are mixed here. APPLYING '0' is 48, while OPERATING 'A' is 65.
    /// Members are declared out of code order, so the declaration order says nothing about the
    /// order of the steps.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumOperationResultStatus {

        #region 手术结果状态
        [EnumMember]
        OPERATING = 'A', //手术中			
        [EnumMember]
        OPERATION_CANCELED = 'B', //手术取消			
        [EnumMember]
        APPLY_FAILED = 'C', //预约失败			
        [EnumMember]
        CANCELING = 'D', //正在取消			
        [EnumMember]
        CANCEL_FAILED = 'E', //取消失败			
        [EnumMember]
        APPLYING = '0', //正在申请			
        [EnumMember]
        APPLY_RECEIVED = '1', //已收到申请			
        [EnumMember]
        OPERATION_END = '2', //手术结束			
        [EnumMember]
        APPLY_CANCELED = '6', //申请取消			
        [EnumMember]
        SCHEDULED = '7', //已安排			
        [EnumMember]
        IN_OPERATING_ROOM = '8', //已抵达			
        [EnumMember]
        OTHER = '9', //其他			
        /// <summary>
        /// '4' is declared after '9'. Its value is still 52, which falls between APPLY_RECEIVED and
        /// APPLY_CANCELED.
        /// </summary>
        [EnumMember]
        VALIDATE_REPORT = '4',    //核实报告			
        [EnumMember]
        OUT_OPERATING_ROOM = 'F',  //已离开手术间			
        [EnumMember]
        IN_PACU = 'G',        //已进入麻醉复苏室			
        [EnumMember]
        OUT_PACU = 'H',      //已离开麻醉复苏室
        /// <summary>
        /// 手术服务查询用的名字，同 OPERATION_END（已执行的手术）
        /// </summary>
        Performed = OPERATION_END,
        /// <summary>
        /// 手术服务查询用的名字，同 SCHEDULED（手术预约）
        /// </summary>
        Scheduled = SCHEDULED,
        /// <summary>
        /// 手术服务查询用的名字，同 APPLY_CANCELED（取消的手术预约）
        /// </summary>
        Cancelled = APPLY_CANCELED,
        #endregion
    }

    /// <summary>
    /// Plain integers from 1 to 7, not character codes.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumRemindType
    {
        [EnumMember]
        ORDER_TRANSCRIB = 1,
        [EnumMember]
        ITEM_WAIT_EXAM = 2,
        [EnumMember]
        MR_RECORDING = 3,
        [EnumMember]
        MR_FEED_BACK = 4,
        [EnumMember]
        CANCEL_TRANSCRIB = 5,
        [EnumMember]
        PRINT_BODY_TEMPRATURE = 6,
        [EnumMember]
        CANCEL_COLLATE = 7,
        /// <summary>
        /// 订单服务用的名字，同 ORDER_TRANSCRIB
        /// </summary>
        Order = ORDER_TRANSCRIB,
        [EnumMember]
        DocConsult = 8, //会诊
        [EnumMember]
        RequestDocAnswerFeedBack = 9 //会诊答复反馈
    }

    /// <summary>
    /// Plain integers from 1 to 30 that pick an outside code table. Keep existing numbers when
    /// adding a table.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumOuterCodingIndex
    {
        [EnumMember]
        PRICE_ANAESTHESIA = 1,
        [EnumMember]
        AREA = 2,
        [EnumMember]
        PRICE_CDRUG = 3,
        [EnumMember]
        PRICE_DRUG = 4,
        [EnumMember]
        CLINIC_EXAM = 5,
        [EnumMember]
        PRICE_EXAM = 6,
        [EnumMember]
        CLINIC_LAB = 7,
        [EnumMember]
        PRICE_LAB = 8,
        [EnumMember]
        CLINIC_MIS = 9,
        [EnumMember]
        PRICE_MIS = 10,
        [EnumMember]
        CLINIC_TREAT = 11,
        [EnumMember]
        PRICE_TREAT = 12,
        [EnumMember]
        DEPARTMENT = 13,
        [EnumMember]
        DIAGNOSIS = 14,
        [EnumMember]
        CLINIC_DIET = 15,
        [EnumMember]
        PRICE_DIET = 16,
        [EnumMember]
        CLINIC_NURSE = 17,
        [EnumMember]
        PRICE_NURSE = 18,
        [EnumMember]
        CLINIC_OPERATION = 19,
        [EnumMember]
        PRICE_OPERATION = 20,
        [EnumMember]
        OPERATION = 21,
        [EnumMember]
        PRICE_BED = 22,
        [EnumMember]
        PRICE_BLOOD = 23,
        [EnumMember]
        PRICE_MATERIAL = 24,
        [EnumMember]
        LAB_REPORT_ITEM = 25,
        [EnumMember]
        OLD_DIAGNOSIS = 26,
        /// <summary>
        /// Members from 27 to 30 pick the contents of discharge orders.
        /// </summary>
        [EnumMember]
        OUT_WESTERN_MEDICINE = 27,  //出院医嘱西药内容
        [EnumMember]
        OUT_CHINESE_MEDICINE = 28,   //出院医嘱中药内容
        [EnumMember]
        OUT_ARMY_WESTERN_MEDICINE = 29,   //出院医嘱军队编码药品西药内容
        [EnumMember]
        OUT_ARMY_CHINESE_MEDICINE = 30   //出院医嘱军队编码药品中药内容
    }

    /// <summary>
    /// Plain integers from 1 to 18 that group the IHDEnumRightItem entries by function.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumRightClass
    {
        #region 权限类型
        [EnumMember]
        LOGIN = 1,//按功能分为登录权限
        [EnumMember]
        RECORD = 2,//书写记录权限
        [EnumMember]
        ORDER = 3,//医嘱权限
        [EnumMember]
        PRESC_TREAT = 4,//治疗处方权限
        [EnumMember]
        EXAM = 5,//检查部分权限
        [EnumMember]
        TEST = 6,//检验权限
        [EnumMember]
        BLOOD = 7,//输血权限
        [EnumMember]
        OPERATION = 8,//手术权限
        [EnumMember]
        ADMISSION = 9,//入院准备权限
        [EnumMember]
        DRUG = 10,//药品
        [EnumMember]
        PATIENT_ADMIN = 11,//病人管理
        [EnumMember]
        PATIENT_LIST = 12,//病人列表
        [EnumMember]
        ORDERS_COSTS = 13,//医嘱计费
        [EnumMember]
        PHYS_SIGN = 14,//医师签名
        [EnumMember]
        TEMPLATE_ADMIN = 15,//模板管理
        [EnumMember]
        DOMAIN_CONTROL = 16,//域权限控制
        
        [EnumMember]
        WAIT_EXAM_ITEM = 17,//待检项目拆分


        /// <summary>
        /// 添加 临床路径 权限 权限类型为18
        /// </summary>
        [EnumMember]
        CLINICAL_PATHWAY = 18, //临床路径 权限
        #endregion
    }
    /// <summary>
    /// Plain integers. Every member with an explicit value fixes its own number, so no gaps are
    /// filled in automatically.
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumRightItem
    {
        #region 权限条目
        [EnumMember]
        LOGIN_SYSTEM = 1,//登录系统权限
        [EnumMember]
        SAVE_RECORD_HOMEPAGE = 2, //书写记录-->保存文书及病历首页
        [EnumMember]
        SAVE_MEDICAL_RECORD = 3, //书写医疗记录-->保存病历
        [EnumMember]
        MODIFY_CATALOG_RECORD = 4,//书写记录-->修改、批量修改病程分类
        [EnumMember]
        SUBMIT_RECORD= 5, //书写记录-->提交病历
        [EnumMember]
        RETURN_HISTORY_RECORD = 6, //书写记录-退回病历
        //护理记录
        [EnumMember]
        SAVE_NURSE_RECORD = 7,
        [EnumMember]
        NEW_ORDER = 8, //医嘱-->新开医嘱
        [EnumMember]
        MODIFY_NEW_ORDER = 9,//医嘱-->修改新开医嘱
        /// <summary>
        /// This member has no explicit value, so it takes 10, one more than MODIFY_NEW_ORDER. It
        /// carries EnumMember like the others.
        /// </summary>
        [EnumMember]
        DELETE_NEW_ORDER,
        /// <summary>
        /// The value is set to 11 explicitly, so it stays right after the implicit 10 above.
        /// </summary>
        [EnumMember]
        CNACEL_NEW_ORDER = 11,// 医嘱-->作废新开医嘱
        [EnumMember]
        SUBMIT_NEW_ORDER = 12,//医嘱-->提交新开医嘱
        [EnumMember]
        STOP_REPEAT_ORDER = 13,//医嘱-->停止长期医嘱
        [EnumMember]
        MODIFY_PERFORMED_ORDER = 14,//医嘱-->修改已执行医嘱
        [EnumMember]
        VERIFY_NEW_ORDER = 15,//医嘱-->校对医嘱
        [EnumMember]
        TRANS_NEW_ORDER = 16,//医嘱-->转抄医嘱
        [EnumMember]
        CNACEL_TRANS_NEW_ORDER = 17,//医嘱-->取消转抄医嘱
        [EnumMember]
        PRINT_ORDER_PERFORM_LIST = 18,//医嘱-->打印医嘱执行单
        [EnumMember]
        MODIFY_TRANS_ORDER = 19,//医嘱-->修改转抄医嘱执行时间
        [EnumMember]
        PRINT_ORDER_LIST = 20,//医嘱-->打印医嘱（修改已经转抄医嘱）
        [EnumMember]
        MODIFY_TRANS_VERIFY_TIME = 21,
        [EnumMember]
        NEW_ORDERS_COSTS = 22,//医嘱计费-->新增计费项目
        [EnumMember]
        MODIFY_ORDERS_COSTS = 23,//医嘱计费-->修改计费项目
        [EnumMember]
        DELETE_ORDERS_COSTS = 24,//医嘱计费-->删除计费项目
        [EnumMember]
        COSTS_PROCESS = 25,//医嘱计费-->计费
        [EnumMember]
        SAVE_PHYS_SIGN_DATA = 26, //病历签名-->保存签名数据
        [EnumMember]
        NEW_PRESC_TREAT = 27,//治疗处方-->新增治疗处方
        [EnumMember]
        MODIFY_PRESC_TREAT = 28,//治疗处方-->修改治疗处方
        [EnumMember]
        DELETE_PRESC_TREAT = 29,//治疗处方-->删除治疗处方
        [EnumMember]
        NEW_EXAM_APPLY = 30,//检查-->登记检查申请单
        [EnumMember]
        CNACEL_EXAM_APPLY = 31,//检查-->检查申请单撤销
        [EnumMember]
        NEW_TEST_APPLY = 32,//检验-->登记检验申请单
        [EnumMember]
        CANCEL_TEST_APPLY = 33,//检验-->检验申请单撤销
        [EnumMember]
        BLOOD_APPLY = 34,//输血-->登记输血单
        /// <summary>
        /// This value jumps from 34 to 36. Keep the number as it stands, because stored rights
        /// refer to it.
        /// </summary>
        [EnumMember]
        CNACEL_BLOOD_APPLY = 36,     
        [EnumMember]
        NEW_OPERATION_APPLY = 37,//手术-->登记手术申请单
        [EnumMember]
        CANCEL_OPERATION_APPLY = 38,//手术-->手术申请取消
        [EnumMember]
        NEW_ADMISSION_APPLY = 39,//入院准备-->新增住院单
        [EnumMember]
        MODIFY_ADMISSION_APPLY = 40,//入院准备-->修改住院单
        [EnumMember]
        CNACEL_ADMISSION_APPLY = 41,//入院准备-->取消入院准备
        [EnumMember]
        WAIT_BED_ADMIN = 42,//等待床位管理
        [EnumMember]
        NEW_DISCHARGE_NOTICE = 43,//出院通知-->新增出院通知
 	    [EnumMember]
        DELETE_DISCHARGE_NOTICE = 44,//出院通知-->删除出院通知
        [EnumMember]
        CHANGE_BED = 45,//换床
        [EnumMember]
        DRUG_QUERY = 46,           //药物查询
        [EnumMember]
        MOVE_IN_OUT_PATIENT = 47,//转入转出病人
        [EnumMember]
        ADT_PATIENT = 48,      //ADT病人
        [EnumMember]
        CANCEL_ADT = 49,           //ADT撤销
        [EnumMember]
        VIEW_SECRET_PATIENT = 50,  // 查看非公开病人
        [EnumMember]
        VIEW_ALL_PATIENT = 51,  // 查看全院病人
        [EnumMember]
        VIEW_WARD_PATIENT = 52,  // 查看本病区病人
        [EnumMember]
        VIEW_DEPT_PATIENT = 53,  // 查看本科室病人
        [EnumMember]
        VIEW_GROUP_PATIENT = 54,  // 查看本医疗组病人
        [EnumMember]
        WAIT_EXAM_ITEM_ADMIN = 55,//带检项目汇总权限
        [EnumMember]
        MODIFY_EXAM_TEMPLATE = 56, //模板管理-->修改检查模板
        [EnumMember]
        MODIFY_TEST_TEMPLATE = 57, //模板管理-->修改检验模板
        [EnumMember]
        MODIFY_ORDER_TEMPLATE = 58,//模板管理-->修改医嘱模板
        [EnumMember]
        MODIFY_DISCHARGE_NOTICE = 59,//出院通知-->修改出院通知
        [EnumMember]
        MODIFY_IN_DEPT_INFO = 60,//修改住院科室信息
        [EnumMember]
        DOCTOR_OPERATION_ACROSS_DEPT = 61, //医师跨科室操作
        [EnumMember]
        NURSE_OPERATION_ACROSS_WARD = 62, //护士跨科室操作
        [EnumMember]
        REMOTE_MEDICAL_OPERATION = 63,
        [EnumMember]
        CANCEL_VERIFY_ORDER = 64, //撤销校对已停止医嘱
        [EnumMember]
        UPDATE_ORDER_PRINT_SETTING = 65, //修改医嘱打印设置

        [EnumMember]
        EDIT_SIGNED_NURSE_RECORD = 66, //修改已签名护理表格

        [EnumMember]
        SAVE_RECORD_TEMPLATE = 67, //书写护理病历-->保存文书模板
        [EnumMember]
        MODIFY_ORDER_START_TIME = 68,//修改医嘱开始时间
        [EnumMember]
        MODIFY_ORDER_STOP_TIME= 69,//修改医嘱停止时间

        [EnumMember]
        MODIFY_BED_CLASS= 70,//修改床位等级
        [EnumMember]
        INDOCTOR_VIEWALLDEPT_RIGHT = 71,
        [EnumMember]
        INNURSE_VIEWALLDEPT_RIGHT = 72,

        /// <summary>
        /// 护理管理部
        /// </summary>
        [EnumMember]
        MANAGER_NURSE_ORDER = 73,

        /// <summary>
        /// 添加临时/长期医嘱
        /// </summary>
        [EnumMember]
        ADD_NURSE_ORDER = 74,

        /// <summary>
        /// 保存护理病历模板(个人)
        /// </summary>
        [EnumMember]
        SAVE_NURSE_ROUTINE_TEMPLATE = 75,
         [EnumMember]
        EDIT_PAT_ADMISSIONDATETIME = 76,//修改入院日期

        //护理文书类型管理
        [EnumMember]
        SKETCH_CLASS_MANAGER = 77,
        
        /// <summary>
        /// This value jumps from 77 to 79. Keep the numbers as they stand.
        /// </summary>
        [EnumMember]
        DOCTOR_GROUP_MANAGE = 79, //医疗组管理

        [EnumMember]
        BED_MANAGE = 80,         //床位管理

        [EnumMember]
        NURSE_REFUND=81,//护士退费处理
        #endregion
    }
    #endregion
}
