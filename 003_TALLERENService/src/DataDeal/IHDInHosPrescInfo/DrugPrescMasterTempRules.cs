/*
 * Guards the draft-prescription operations before they reach DrugPrescMasterTempDAO. Inserts must
 * carry the object, its prescription number and its patient ID, deletes need a list, and fetching
 * a new ID passes straight through; each method hands back the DAO's count unchanged.
 */
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DrugPrescMasterTempRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DrugPrescMasterTempRules : RulesBase<DrugPrescMasterTempDAO, DrugPrescMasterTempValidate>
    {
        public DrugPrescMasterTempRules(DrugPrescMasterTempDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 写入处方草稿：处方号、病人ID必填
        /// </summary>
        public int InsertInHosPrescTemp(IHDInHosPrescTemp clsInHosPrescTemp)
        {
            m_clsValidate.CheckRequired(clsInHosPrescTemp, "clsInHosPrescTemp");
            m_clsValidate.CheckRequired(clsInHosPrescTemp.nPrescNo, "clsInHosPrescTemp.nPrescNo");
            m_clsValidate.CheckRequired(clsInHosPrescTemp.strPatientId, "clsInHosPrescTemp.strPatientId");
            return m_clsDAO.InsertInHosPrescTemp(clsInHosPrescTemp);
        }

        /// <summary>
        /// 删除处方草稿，处方号列表必填
        /// </summary>
        public int DeleteInHosPrescTemp(List<string> strListPrescNo)
        {
            m_clsValidate.CheckRequired(strListPrescNo, "strListPrescNo");
            // An empty list returns 0 without reaching the DAO, so no delete statement is issued
            // for zero prescription numbers.
            return strListPrescNo.Count == 0 ? 0 : m_clsDAO.DeleteInHosPrescTemp(strListPrescNo);
        }

        /// <summary>
        /// 新住院处方号
        /// </summary>
        public int FetchNewInHosPrescID(ref int nPrescID)
        {
            // There is no check here; the new number comes back through nPrescID, and the return
            // value is whatever the DAO reports.
            return m_clsDAO.FetchNewInHosPrescID(ref nPrescID);
        }
    }
}
