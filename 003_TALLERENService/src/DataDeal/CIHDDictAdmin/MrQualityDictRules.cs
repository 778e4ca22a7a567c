/*
 * Requires the quality list to be supplied before MrQualityDictDAO fills it, and returns the DAO's
 * count unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MrQualityDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MrQualityDictRules : RulesBase<MrQualityDictDAO, MrQualityDictValidate>
    {
        public MrQualityDictRules(MrQualityDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病案质量字典
        /// </summary>
        public int GetMRQualityList(ref IHDMRQualityList clsListMRQuatity)
        {
            // The check runs before the query is issued.
            m_clsValidate.CheckRequired(clsListMRQuatity, "clsListMRQuatity");
            return m_clsDAO.GetMRQualityList(ref clsListMRQuatity);
        }
    }
}
