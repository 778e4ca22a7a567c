/*
 * Checks the arguments of lab-test queries and hands each call to a LabTestDAO, returning the
 * DAO's count unchanged. Each public method follows the same steps: CheckRequired on the query
 * object, then on any patient ID read from it, then on the result list, and only then the DAO
 * call, which fills the list passed by ref. The in-hospital and out-of-hospital caption lookups
 * share one DAO method and differ only in the boolean they pass. The m_clsDAO and m_clsValidate
 * fields come from RulesBase.
 */
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LabTestRules : RulesBase<LabTestDAO, LabTestValidate>
    {
        /// <summary>
        /// Takes a DAO that is already typed; RulesBase keeps it as m_clsDAO for every method
        /// below.
        /// </summary>
        public LabTestRules(LabTestDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由 DAOBase 形式的 DAO 建立
        /// </summary>
        public LabTestRules(DAOBase clsDAO) : base((LabTestDAO)clsDAO) { }

        /// <summary>
        /// 在院病人的检验结果提示
        /// </summary>
        public int GetInHospitalRemindCaption(IHDRemindCaptionQry clsRemindCaptionQry, ref IHDRemindCaptionList clsListRemindCaption)
        {
            // Both the query and the list are checked, then the DAO's GetRemindCaption is called
            // with true, the flag that separates this method from GetOutHospitalRemindCaption.
            m_clsValidate.CheckRequired(clsRemindCaptionQry, "clsRemindCaptionQry");
            m_clsValidate.CheckRequired(clsListRemindCaption, "clsListRemindCaption");
            return m_clsDAO.GetRemindCaption(clsRemindCaptionQry, true, ref clsListRemindCaption);
        }

        /// <summary>
        /// 不在院病人的检验结果提示
        /// </summary>
        public int GetOutHospitalRemindCaption(IHDRemindCaptionQry clsRemindCaptionQry, ref IHDRemindCaptionList clsListRemindCaption)
        {
            // The same two checks as the in-hospital variant; only the false passed to
            // GetRemindCaption differs, so a change to the checks belongs in both methods.
            m_clsValidate.CheckRequired(clsRemindCaptionQry, "clsRemindCaptionQry");
            m_clsValidate.CheckRequired(clsListRemindCaption, "clsListRemindCaption");
            return m_clsDAO.GetRemindCaption(clsRemindCaptionQry, false, ref clsListRemindCaption);
        }

        /// <summary>
        /// 病人有结果的报告项目：查询、病人ID、列表必填
        /// </summary>
        public int GetLabResult(IHDLabResultQry clsLabResultQry, ref IHDLabResultList clsListLabResult)
        {
            // The query is checked first because the next check reads strPatientId from it.
            m_clsValidate.CheckRequired(clsLabResultQry, "clsLabResultQry");
            m_clsValidate.CheckRequired(clsLabResultQry.strPatientId, "clsLabResultQry.strPatientId");
            m_clsValidate.CheckRequired(clsListLabResult, "clsListLabResult");
            return m_clsDAO.GetLabResult(clsLabResultQry, ref clsListLabResult);
        }

        /// <summary>
        /// 按检验号取检验申请：检验号必填
        /// </summary>
        public int GetLabTestByTestNo(string strTestNo, ref IHDPatLabTest clsPatLabTest)
        {
            // Only the test number is checked; clsPatLabTest goes to the DAO as given.
            m_clsValidate.CheckRequired(strTestNo, "strTestNo");
            return m_clsDAO.GetLabTestByTestNo(strTestNo, ref clsPatLabTest);
        }

        /// <summary>
        /// 检验号与报告时间：病人ID、列表必填
        /// </summary>
        public int GetLabTestNoAndDateList(string strPatientId, int nVisitId, ref IHDLabTestNoAndDateList clsListLabTestNoAndDate)
        {
            // nVisitId is an int and isn't checked, so any value, zero included, reaches the DAO
            // as given.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsListLabTestNoAndDate, "clsListLabTestNoAndDate");
            return m_clsDAO.GetLabTestNoAndDateList(strPatientId, nVisitId, ref clsListLabTestNoAndDate);
        }

        /// <summary>
        /// 病人一次就诊的全部检验申请：查询、病人ID、列表必填
        /// </summary>
        public int GetPatLabTestAllList(IHDPatLabTestQry clsPatLabTestQry, ref IHDLabTestApplyList clsListLabTestApply)
        {
            // Checks run in this order: the query, then its strPatID, then the result list, so the
            // field is read only after the query object itself has been checked.
            m_clsValidate.CheckRequired(clsPatLabTestQry, "clsPatLabTestQry");
            m_clsValidate.CheckRequired(clsPatLabTestQry.strPatID, "clsPatLabTestQry.strPatID");
            m_clsValidate.CheckRequired(clsListLabTestApply, "clsListLabTestApply");
            return m_clsDAO.GetPatLabTestAllList(clsPatLabTestQry, ref clsListLabTestApply);
        }

        /// <summary>
        /// 各报告项目的最新结果：查询、病人ID、列表必填
        /// </summary>
        public int GetPatLabTestItemResultList(IHDPatLabTestItemResultQry clsPatLabTestItemResultQry, ref IHDPatLabTestResultList clsListPatLabTestResult)
        {
            // Same order as GetLabResult: the query, its patient ID, then the list the DAO fills.
            m_clsValidate.CheckRequired(clsPatLabTestItemResultQry, "clsPatLabTestItemResultQry");
            m_clsValidate.CheckRequired(clsPatLabTestItemResultQry.strPatientId, "clsPatLabTestItemResultQry.strPatientId");
            m_clsValidate.CheckRequired(clsListPatLabTestResult, "clsListPatLabTestResult");
            return m_clsDAO.GetPatLabTestItemResultList(clsPatLabTestItemResultQry, ref clsListPatLabTestResult);
        }

        /// <summary>
        /// 临床提示：查询列表、结果列表必填
        /// </summary>
        public int GetRemindCaption(IHDRemindCaptionQryList clsListRemindCaptionQry, ref IHDRemindCaptionList clsListRemindCaption)
        {
            // This overload takes a list of queries rather than one and, unlike the in-hospital
            // and out-of-hospital methods, passes no flag to the DAO.
            m_clsValidate.CheckRequired(clsListRemindCaptionQry, "clsListRemindCaptionQry");
            m_clsValidate.CheckRequired(clsListRemindCaption, "clsListRemindCaption");
            return m_clsDAO.GetRemindCaption(clsListRemindCaptionQry, ref clsListRemindCaption);
        }

        /// <summary>
        /// 病人检验的标本：查询、病人ID、列表必填
        /// </summary>
        public int GetSpecimen(IHDGetSpecimenQry clsGetSpecimenQry, ref List<string> lststrSpecimen)
        {
            // The specimen list is a plain List<string>; it is checked like the typed lists and
            // filled by the DAO through ref.
            m_clsValidate.CheckRequired(clsGetSpecimenQry, "clsGetSpecimenQry");
            m_clsValidate.CheckRequired(clsGetSpecimenQry.strPatientId, "clsGetSpecimenQry.strPatientId");
            m_clsValidate.CheckRequired(lststrSpecimen, "lststrSpecimen");
            return m_clsDAO.GetSpecimen(clsGetSpecimenQry, ref lststrSpecimen);
        }

        /// <summary>
        /// 检验申请主记录：查询、列表必填
        /// </summary>
        public int SearchLabTestMaster(IHDPatLabTestMasterQry clsPatLabTestMasterQry, ref IHDLabTestApplyList clsListLabTestApply)
        {
            // No field of the master query is checked, so which conditions apply is left to the
            // DAO.
            m_clsValidate.CheckRequired(clsPatLabTestMasterQry, "clsPatLabTestMasterQry");
            m_clsValidate.CheckRequired(clsListLabTestApply, "clsListLabTestApply");
            return m_clsDAO.SearchLabTestMaster(clsPatLabTestMasterQry, ref clsListLabTestApply);
        }

        /// <summary>
        /// 检验申请及其结果：查询、列表必填
        /// </summary>
        public int SearchLabTestMasterAndResult(IHDLabTestResultQry clsLabTestResultQry, ref IHDLabTestApplyList clsListLabTestApply)
        {
            // Takes the same query type as SearchLabTestResult but fills an apply list rather than
            // a result list.
            m_clsValidate.CheckRequired(clsLabTestResultQry, "clsLabTestResultQry");
            m_clsValidate.CheckRequired(clsListLabTestApply, "clsListLabTestApply");
            return m_clsDAO.SearchLabTestMasterAndResult(clsLabTestResultQry, ref clsListLabTestApply);
        }

        /// <summary>
        /// 检验结果：查询、列表必填
        /// </summary>
        public int SearchLabTestResult(IHDLabTestResultQry clsLabTestResultQry, ref IHDPatLabTestResultList clsListPatLabTestResult)
        {
            // The query and the list are checked; the returned count comes from the DAO unchanged.
            m_clsValidate.CheckRequired(clsLabTestResultQry, "clsLabTestResultQry");
            m_clsValidate.CheckRequired(clsListPatLabTestResult, "clsListPatLabTestResult");
            return m_clsDAO.SearchLabTestResult(clsLabTestResultQry, ref clsListPatLabTestResult);
        }
    }
}
