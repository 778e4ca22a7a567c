/*
 * Checks the patient ID, and the item name or result list where one is passed, before each
 * PatInterestLabItemDAO call; the visit ID is an int and is never checked.
 */
using System.Collections.Generic;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// PatInterestLabItemRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatInterestLabItemRules : RulesBase<PatInterestLabItemDAO, PatInterestLabItemValidate>
    {
        public PatInterestLabItemRules(PatInterestLabItemDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人关注的检验指标项：病人ID、列表必填
        /// </summary>
        public int GetPatInterestLabItem(string strPatientID, int nVisitID, ref List<string> listItemName)
        {
            // Both the ID and the list to be filled are required.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(listItemName, "listItemName");
            return m_clsDAO.GetPatInterestLabItem(strPatientID, nVisitID, ref listItemName);
        }

        /// <summary>
        /// 删除病人关注的全部指标项：病人ID必填
        /// </summary>
        public int DeletePatInterestLabItem(string strPatientID, int nVisitID)
        {
            // Only the patient is checked; the delete then removes every item of that visit.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeletePatInterestLabItem(strPatientID, nVisitID);
        }

        /// <summary>
        /// 插入病人关注的指标项：病人ID、指标项名称必填
        /// </summary>
        public int InsertPatInterestLabItem(string strPatientID, int nVisitID, string strItemName)
        {
            // The patient and the item name are checked; nVisitID goes to the DAO as given, zero
            // included.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(strItemName, "strItemName");
            return m_clsDAO.InsertPatInterestLabItem(strPatientID, nVisitID, strItemName);
        }
    }
}
