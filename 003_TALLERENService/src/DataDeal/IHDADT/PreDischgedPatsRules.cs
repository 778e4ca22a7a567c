/*
 * Validates discharge-notice requests and delegates them to PreDischgedPatsDAO. The two delete
 * methods run the same check and the same DAO call, so either name gives the same result.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// PreDischgedPatsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PreDischgedPatsRules : RulesBase<PreDischgedPatsDAO, PreDischgedPatsValidate>
    {
        public PreDischgedPatsRules(PreDischgedPatsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 出院时删病人的出院通知，病人ID必填
        /// </summary>
        public int DeletePreDischgedPats(string strPatientID)
        {
            // The patient ID is required because it is the only condition of the DAO's DELETE.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeletePreDischgedPats(strPatientID);
        }

        /// <summary>
        /// 删病人的出院通知，病人ID必填
        /// </summary>
        public int DeletePreDischargedPats(string strPatientID)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeletePreDischgedPats(strPatientID);
        }

        /// <summary>
        /// 记一条出院通知，病人ID必填
        /// </summary>
        public int InsertBasicPreDischargePat(IHDBasicPreDischargePat clsBasicPreDischargePat)
        {
            // The object is checked before its patient ID, because reading strPatientID from a
            // null object would throw first. The date fields are passed on unchecked.
            m_clsValidate.CheckRequired(clsBasicPreDischargePat, "clsBasicPreDischargePat");
            m_clsValidate.CheckRequired(clsBasicPreDischargePat.strPatientID, "strPatientID");
            return m_clsDAO.InsertBasicPreDischargePat(clsBasicPreDischargePat);
        }

        /// <summary>
        /// 改一条出院通知，病人ID必填
        /// </summary>
        public int UpdateBasicPreDischargedPats(IHDBasicPreDischargePat clsBasicPreDischargePat)
        {
            // Same checks as the insert. An UPDATE never adds a row, so a patient without a notice
            // needs InsertBasicPreDischargePat instead.
            m_clsValidate.CheckRequired(clsBasicPreDischargePat, "clsBasicPreDischargePat");
            m_clsValidate.CheckRequired(clsBasicPreDischargePat.strPatientID, "strPatientID");
            return m_clsDAO.UpdateBasicPreDischargedPats(clsBasicPreDischargePat);
        }
    }
}
