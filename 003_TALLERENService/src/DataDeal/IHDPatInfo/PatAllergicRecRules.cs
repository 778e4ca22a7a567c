/*
 * Validates allergy record calls before handing them to the DAO. Delete and get require the
 * patient ID, get also requires the list to fill, and save requires the list plus a patient ID on
 * every record.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatAllergicRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatAllergicRecRules : RulesBase<PatAllergicRecDAO, PatAllergicRecValidate>
    {
        public PatAllergicRecRules(PatAllergicRecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 删病人的全部过敏记录，病人ID必填
        /// </summary>
        public int DeletePatAllergicRec(string strPatientID)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientId");
            return m_clsDAO.DeletePatAllergicRec(strPatientID);
        }

        /// <summary>
        /// 存过敏记录：每条的病人ID必填
        /// </summary>
        public int SavePatAllergicRec(IHDPatAllergicRecList clsList)
        {
            m_clsValidate.CheckRequired(clsList, "clsListPatAllergicRec");
            // The loop checks every record's patient ID before the DAO is called, so all records
            // are validated before any insert statement runs.
            foreach (IHDPatAllergicRec clsPatAllergicRec in clsList)
            {
                m_clsValidate.CheckRequired(clsPatAllergicRec.strPatientID, "clsPatAllergicRec.strPatientID");
            }
            return m_clsDAO.SavePatAllergicRec(clsList);
        }

        /// <summary>
        /// 病人的过敏记录，病人ID必填
        /// </summary>
        public int GetPatAllergicRec(string strPatientID, ref IHDPatAllergicRecList clsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientId");
            m_clsValidate.CheckRequired(clsList, "clsListPatAllergicRec");
            return m_clsDAO.GetPatAllergicRec(strPatientID, ref clsList);
        }
    }
}
