/*
 * Checks that each IntegView search has its query or patient object and a result list, calls
 * IntegViewDAO, and returns ErrorCode.Success instead of a row count. The visit ID is passed on
 * unchecked: a null or empty one means all visits, and a non-numeric one fails in the DAO.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDIntegView
{
    /// <summary>
    /// IntegViewRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IntegViewRules : RulesBase<IntegViewDAO, IntegViewValidate>
    {
        public IntegViewRules(IntegViewDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人（本院病人ID，无则病人ID）的检查摘要，可按就诊过滤；返回 ErrorCode（服务按它判断成败）
        /// </summary>
        public int SearchExamSummaryList(PatientInfo patientInfo, string visitID, ref ExamInfoList examInfoList)
        {
            m_clsValidate.CheckRequired(patientInfo, "patientInfo");
            m_clsValidate.CheckRequired(examInfoList, "examInfoList");
            // The DAO's row count is discarded, and an empty result still returns Success, so only
            // the list shows whether anything matched.
            m_clsDAO.SearchExamSummaryList(patientInfo, visitID, ref examInfoList);
            return ErrorCode.Success;
        }

        /// <summary>
        /// 病人的化验摘要，可按就诊过滤；返回 ErrorCode（服务按它判断成败）
        /// </summary>
        public int SearchLabTestInfoList(PatientInfo patientInfo, string visitID, ref LabTestInfoList labTestInfoList)
        {
            m_clsValidate.CheckRequired(patientInfo, "patientInfo");
            m_clsValidate.CheckRequired(labTestInfoList, "labTestInfoList");
            m_clsDAO.SearchLabTestInfoList(patientInfo, visitID, ref labTestInfoList);
            return ErrorCode.Success;
        }

        /// <summary>
        /// 活动索引查询；返回 ErrorCode（服务按它判断成败）
        /// </summary>
        public int SearchActIndex(ActIndexQry actIndexQry, ref ActIndexList actIndexList)
        {
            m_clsValidate.CheckRequired(actIndexQry, "actIndexQry");
            m_clsValidate.CheckRequired(actIndexList, "actIndexList");
            m_clsDAO.SearchActIndex(actIndexQry, ref actIndexList);
            return ErrorCode.Success;
        }

        /// <summary>
        /// ADT 日志查询；返回 ErrorCode（服务按它判断成败）
        /// </summary>
        public int SearchADTLogList(ADTLogQry qry, ref ADTLogList list)
        {
            // The query object itself is required but none of its fields are; an all-null query
            // reaches the DAO and reads the whole ADT log.
            m_clsValidate.CheckRequired(qry, "qry");
            m_clsValidate.CheckRequired(list, "list");
            m_clsDAO.SearchADTLogList(qry, ref list);
            return ErrorCode.Success;
        }
    }
}
