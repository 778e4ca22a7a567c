/*
 * Defines the enumerations shared across the data model. Each is marked for data-contract
 * serialization, so values cross the wire by member name rather than by number. Some are
 * bit-valued lists whose members are single powers of two and can be OR-combined. Others are
 * ordinal lists where each value is one choice. The operator list has no explicit values, so each
 * member's number comes from its position. None of the types hold state or depend on one another.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    // 处理助理连接标志
    [Flags]
    [DataContract]
    public enum LANNEVELEnumActorLabel
    {
        /// <summary>
        /// All is zero, so it is the value with no bits set. Source | Target gives 3, a combination
        /// that has no member name of its own.
        /// </summary>
        [EnumMember] All = 0x0,        // 全部 
        [EnumMember] Source = 0x1,     // 源
        [EnumMember] Target = 0x2,     // 目标
    }

    /// <summary>
    /// The contract name is fixed, so the serialized type name stays DBMode even if the C# type is
    /// renamed or moved.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DBMode")]
    public enum DBMode
    {
        [EnumMember] EMR_ONLY = 0,
        [EnumMember]
        EHR_ONLY = 1,
        /// <summary>
        /// EMR_AND_EHR is 2, not the OR of 0 and 1, so these modes are compared by equality rather
        /// than tested as bits.
        /// </summary>
        [EnumMember]
        EMR_AND_EHR = 2
    }

    [Serializable]
    [DataContract]
    public enum DisplayLevel
    {
        /// <summary>
        /// Other is zero and the rest are single bits 1, 2, 4 and 8. They can be OR-combined; for
        /// example, VisitLevel | EventLevel = 3.
        /// </summary>
        [EnumMember]
        Other = 0x0,
        [EnumMember]
        VisitLevel = 0x1,
        [EnumMember]
        EventLevel = 0x2,
        [EnumMember]
        StdLevel = 0x4,
        [EnumMember]
        HOSPITAL_DATA = 0x8,
    }

    [Serializable]
    [DataContract]
    public enum DisplayGran
    {
        /// <summary>
        /// The twelve granularities each take one bit from 0x0001 to 0x0800, running from the
        /// longest span down to one day, followed by the two default entries.
        /// </summary>
        [EnumMember]
        SixMonth = 0x0001,
        [EnumMember]
        FourMonth = 0x0002,
        [EnumMember]
        ThreeMonth = 0x0004,
        [EnumMember]
        TwoMonth = 0x0008,
        [EnumMember]
        OneMonth = 0x0010,
        [EnumMember]
        HalfMonth = 0x0020,
        [EnumMember]
        TenDay = 0x0040,
        [EnumMember]
        FiveDay = 0x0080,
        [EnumMember]
        TwoDay = 0x0100,
        [EnumMember]
        OneDay = 0x0200,
        [EnumMember]
        Default = 0x0400,
        [EnumMember]
        OneMonthDefault = 0x0800
    }

     /// <summary>
     /// Each member has an explicit numeric value, so reordering the members does not change what
     /// an int cast returns.
     /// </summary>
     [DataContract]
     [Flags]
     public enum LANNEVELEnumActContentType
     {
         // dg记录
         [EnumMember]
         DG = 0x47,
         // df病历
         [EnumMember]
         DF = 0x46,
         // xml数据
         [EnumMember]
         XML = 0x58
     }

     [DataContract]
     public enum LANNEVELEnumActOperatorID
     {
         /// <summary>
         /// These members have no explicit values, so they count up from 0 in declaration order:
         /// DOCTORORDER_ADD is 0 and LAB_TEST_ADD is 13. Inserting a member anywhere but the end
         /// shifts every later number held as an integer.
         /// </summary>
         [EnumMember]
         DOCTORORDER_ADD,               // 提交新医嘱
         [EnumMember]
         DOCTORORDER_MODIFY,            // 修改医嘱
         [EnumMember]
         DOCTORORDER_DEL,               // 删除医嘱
         [EnumMember]
         DOCTORORDER_SUBMIT,            // 提交医嘱
         [EnumMember]
         DOCTORORDER_CANCEL,            // 停止医嘱
         [EnumMember]
         DOCTORORDER_BATCHCOPY_NEW,     // 提交复诊医嘱
         [EnumMember]
         DOCTORORDER_BATCHCOPY_STOP,    // 停止复诊医嘱
         [EnumMember]
         ORDER_CANCEL_BATCHCOPY_NEW,    // 开具停嘱新医嘱
         [EnumMember]
         ORDER_CANCEL_BATCHCOPY_STOP,   // 开具停嘱新医嘱之后停嘱
         [EnumMember]
         ORDER_CANCEL_COLLATE,          // 撤销停嘱
         [EnumMember]
         ORDER_CANCEL_COLLATE_STOP,     // 撤销停嘱的之后停嘱
         [EnumMember]
         ORDER_MODIFY,                  // 医护不符
         [EnumMember]
         ORDER_CHECK,                   // 医嘱核对

         // 医技
         [EnumMember]
         LAB_TEST_ADD,      // 医技开单
         [EnumMember]
         LAB_TEST_DEL,      // 医技冲单

         [EnumMember]
         EXAMAPPLY_ADD,      // 医技申请
         [EnumMember]
         EXAMAPPLY_CANCEL,   // 医技申请提交前删除  

         [EnumMember]
         EXAMAPPLY_CANCELLATION, 
                             // 医技申请提交后取消 

         [EnumMember]
         EXAMQUERY_CANCEL,   // 医技申请退诊

         [EnumMember]
         VITAL_SIGN_SAVE,    // 三测单保存记录

         [EnumMember]
         CLINIC_RECORD_ADD,  // 门诊记录新增
         [EnumMember]
         CLINIC_RECORD_UPDATE, // 门诊记录保存

         [EnumMember]
         CLINIC_RECORD_CANCELED,  // 作废门诊病历

         [EnumMember]
         INP_SUMMARY_SAVE,   // 住院病历更新
         [EnumMember]
         RECIPE_ADD,         // 录入处方
         [EnumMember]
         RECIPE_MODIFY,      // 录入处方后修改药名
         [EnumMember]
         RECIPE_DEL,         // 删除处方

         [EnumMember]
         TREATMENT_ADD,      // 开立治疗单
         [EnumMember]
         TREATMENT_MODIFY,   // 治疗单保存修改数据

         [EnumMember]
         TREATMENT_DEL,      // 删除治疗项目
         [EnumMember]
         OPERATIONAPPLY_ADD, // 开具手术申请
         [EnumMember]
         OPERATIONAPPLY_CANCEL,  // 手术申请提交前删除  
         [EnumMember]
         OPERATIONAPPLY_CANCELLATION,  // 手术申请提交后取消  
         [EnumMember]
         COMMON_TEND_RECORD_SAVE,    // 一般护理记录
         [EnumMember]
         SPECIAL_TEND_RECORD,        // 特殊护理记录
         [EnumMember]
         CRITICAL_TEND_PLAN_SAVE,    // 危重护理计划

         /// <summary>
         /// Sitting after CRITICAL_TEND_PLAN_SAVE, this member takes number 36 and does not
         /// renumber the order codes above it.
         /// </summary>
         [EnumMember]
         DOCTORORDER_SUBMIT_MODIFY, // 修改后提交医嘱
         [EnumMember]
         DOCTORORDER_BATCHCOPY_MODIFY,     // 修改后提交复诊医嘱
         [EnumMember]
         TempIndexFill,      // 转抄新医嘱填临时索引
         [EnumMember]
         stopTempIndexFill,  // 转抄停医嘱填临时索引
         [EnumMember]
         Consult,            // 会诊申请
         [EnumMember]
         ConsultNoTime,      // 会诊申请（不限时）
         [EnumMember]
         ConsultAnswer,      // 会诊答复
         [EnumMember]
         ConsultAnswerNoTime // 会诊答复（不限时）
     };
}
