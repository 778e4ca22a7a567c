/*
 * Checks patient-visit transfusion requests and passes them to BloodTransfusionDAO, returning its
 * count unchanged. The read and the delete check the patient ID only, and the visit number goes
 * through as given. The insert checks the object first, then its patient ID and visit ID fields.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodTransfusionRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BloodTransfusionRules : RulesBase<BloodTransfusionDAO, BloodTransfusionValidate>
    {
        public BloodTransfusionRules(BloodTransfusionDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 一次住院的输血情况（病人ID必填），返回查到的行数
        /// </summary>
        public int GetBloodTransfusion(string strPatientID, int nVisitID, ref IHDBloodTransfusion clsBloodTransfusion)
        {
            // The visit number is an int and is not checked here; the DAO's query uses it together
            // with the patient ID to select the visit.
            m_clsValidate.CheckRequired(strPatientID, "strPatID");
            return m_clsDAO.GetBloodTransfusion(strPatientID, nVisitID, ref clsBloodTransfusion);
        }

        /// <summary>
        /// 删除病人就诊的输血反应记录，病人ID必填
        /// </summary>
        public int DeleteBloodTransfusion(string strPatientID, int nVisitID)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeleteBloodTransfusion(strPatientID, nVisitID);
        }

        /// <summary>
        /// 插入输血反应记录，病人ID、就诊ID必填
        /// </summary>
        public int InsertBloodTransfusion(IHDBloodTransfusion clsBloodTransfusion)
        {
            m_clsValidate.CheckRequired(clsBloodTransfusion, "clsBloodTransfusion");
            m_clsValidate.CheckRequired(clsBloodTransfusion.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsBloodTransfusion.nVisitId, "nVisitId");
            return m_clsDAO.InsertBloodTransfusion(clsBloodTransfusion);
        }
    }
}
