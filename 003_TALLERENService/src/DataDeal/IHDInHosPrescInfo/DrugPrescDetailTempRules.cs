/*
 * Validates draft prescription lines before they are inserted and keeps the draft-line delete from
 * running on empty input, then delegates to DrugPrescDetailTempDAO.
 */
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DrugPrescDetailTempRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DrugPrescDetailTempRules : RulesBase<DrugPrescDetailTempDAO, DrugPrescDetailTempValidate>
    {
        public DrugPrescDetailTempRules(DrugPrescDetailTempDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 写入处方草稿明细：列表必填，每项处方号、药品代码必填
        /// </summary>
        public int InsertInHosPrescItemTempList(IHDInHosPrescItemTempList clsList)
        {
            // Checked before the loop, since a foreach over a null list throws.
            m_clsValidate.CheckRequired(clsList, "clsListPrescItemTemp");
            foreach (IHDInHosPrescItemTemp clsInHosPrescItemTemp in clsList)
            {
                // nPrescNo is an int field, so this check receives a number rather than a string.
                m_clsValidate.CheckRequired(clsInHosPrescItemTemp.nPrescNo, "clsInHosPrescItemTemp.nPrescNo");
                m_clsValidate.CheckRequired(clsInHosPrescItemTemp.strDrugCode, "clsInHosPrescItemTemp.strDrugCode");
            }
            return m_clsDAO.InsertInHosPrescItemTempList(clsList);
        }

        /// <summary>
        /// 删除处方草稿明细，处方号列表必填
        /// </summary>
        public int DeleteInHosPrescTempDetail(List<string> strListPrescNo)
        {
            m_clsValidate.CheckRequired(strListPrescNo, "strListPrescNo");
            // An empty list returns 0 without calling the DAO, so no DELETE with an empty IN list
            // is sent to the database.
            return strListPrescNo.Count == 0 ? 0 : m_clsDAO.DeleteInHosPrescTempDetail(strListPrescNo);
        }
    }
}
