/*
 * Validates a list of prescription drug lines and then passes it to DoctDrugPrescDetailDAO for
 * insertion.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DoctDrugPrescDetailRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DoctDrugPrescDetailRules : RulesBase<DoctDrugPrescDetailDAO, DoctDrugPrescDetailValidate>
    {
        public DoctDrugPrescDetailRules(DoctDrugPrescDetailDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 写入处方明细：列表必填，每项处方号、药品代码必填
        /// </summary>
        public int InsertInHosPrescItemList(IHDInHosPrescItemList clsList)
        {
            // The list is checked before the loop, since a foreach over a null list throws.
            m_clsValidate.CheckRequired(clsList, "clsListPrescItem");
            // Every item is checked before the DAO is called, so the checks cover the whole list
            // ahead of the first INSERT.
            foreach (IHDInHosPrescItem clsInHosPrescItem in clsList)
            {
                m_clsValidate.CheckRequired(clsInHosPrescItem.strPrescNo, "clsInHosPrescItem.strPrescNo");
                m_clsValidate.CheckRequired(clsInHosPrescItem.strDrugCode, "clsInHosPrescItem.strDrugCode");
            }
            return m_clsDAO.InsertInHosPrescItemList(clsList);
        }
    }
}
