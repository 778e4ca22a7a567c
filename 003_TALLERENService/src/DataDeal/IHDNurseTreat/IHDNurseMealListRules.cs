/*
 * Checks that a ward code and a list are given, then returns the DAO's diet-order listing.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNurseMealListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDNurseMealListRules : RulesBase<IHDNurseMealListDAO, IHDNurseMealListValidate>
    {
        public IHDNurseMealListRules(IHDNurseMealListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病区病人的膳食（病区必填）
        /// </summary>
        public int GetAllPatientMeal(string strWardCode, ref IHDNurseMealList list)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(list, "clsListNurseMealList");
            // The list is passed by ref, so the DAO may fill it or replace it.
            return m_clsDAO.GetAllPatientMeal(strWardCode, ref list);
        }
    }
}
