/*
 * Builds one feedback list across several patient queries. The output list is cleared once, and
 * then the DAO adds each patient's messages in turn, so the list ends up grouped by patient in the
 * order of the queries.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDMedicalQCMSGExpListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDMedicalQCMSGExpListRule : RulesBase<IHDMedicalQCMSGExpListDAO, IHDMedicalQCMSGExpListValidater>
    {
        public IHDMedicalQCMSGExpListRule(IHDMedicalQCMSGExpListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 各病人（就诊）的病案质量反馈，带姓名与床位；每项病人ID必填，返回总条数
        /// </summary>
        public int GetMedicalQCMSG(IHDPatientQryList clsListPatientQry, ref IHDMedicalQCMSGExpList clsListMedicalQCMSG)
        {
            m_clsValidate.CheckRequired(clsListPatientQry, "clsListPatientQry");
            m_clsValidate.CheckRequired(clsListMedicalQCMSG, "clsListMedicalQCMSG");
            int nCount = 0;
            // Clearing first makes the result hold only this call's messages, since the DAO adds
            // to the list instead of replacing it.
            clsListMedicalQCMSG.Clear();
            foreach (LANNEVELPatientQry clsPatientQry in clsListPatientQry)
            {
                // Each patient id is checked just before its own query. If that check throws, rows
                // from earlier patients are already in the list. If the DAO reports 3 and then 2,
                // the method returns 5.
                m_clsValidate.CheckRequired(clsPatientQry.strPatientID, "strPatientID");
                nCount += m_clsDAO.GetMedicalQCMSG(clsPatientQry, ref clsListMedicalQCMSG);
            }
            return nCount;
        }
    }
}
