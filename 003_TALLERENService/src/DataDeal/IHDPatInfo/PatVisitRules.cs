/*
 * Checks arguments for visit queries, then forwards each call unchanged to PatVisitDAO and returns
 * its int result. The DAO and the validator come from RulesBase.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatVisitRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatVisitRules : RulesBase<PatVisitDAO, PatVisitValidate>
    {
        public PatVisitRules(PatVisitDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人的住院记录及其诊断，病人ID必填
        /// </summary>
        public int GetPatVisitDiagnosis(IHDVisitAndDiagnoseQuery clsQry, ref IHDVisitInfoList clsList)
        {
            // The query is checked before its strPatientID is read; the patient ID is required
            // because the DAO's WHERE clause binds it.
            m_clsValidate.CheckRequired(clsQry, "clsVisitAndDiagnoseQry");
            m_clsValidate.CheckRequired(clsQry.strPatientID, "clsVisitAndDiagnoseQry.strPatientID");
            m_clsValidate.CheckRequired(clsList, "clsListVisitInfo");
            return m_clsDAO.GetPatVisitDiagnosis(clsQry, ref clsList);
        }

        /// <summary>
        /// 病人最大住院次数，病人ID必填
        /// </summary>
        public int GetMaxVisitId(string strPatientID, ref int nVisitID)
        {
            // When the DAO returns 0, nVisitID comes back unchanged.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetMaxVisitId(strPatientID, ref nVisitID);
        }

        /// <summary>
        /// 一次住院的自动汇总：病人ID与住院次数必填
        /// </summary>
        public int AutoGetSummaryInfo(IHDAutoGetSummaryInfoQry clsQry, ref IHDAutoGetSummaryInfoList clsList)
        {
            // The patient ID and visit ID are checked after the query object itself, because every
            // summary query the DAO runs binds both of them.
            m_clsValidate.CheckRequired(clsQry, "clsAutoGetSummaryInfoQry");
            m_clsValidate.CheckRequired(clsQry.strPatientID, "clsAutoGetSummaryInfoQry.strPatientID");
            m_clsValidate.CheckRequired(clsQry.nVisitID, "clsAutoGetSummaryInfoQry.nVisitID");
            return m_clsDAO.AutoGetSummaryInfo(clsQry, ref clsList);
        }
    }
}
