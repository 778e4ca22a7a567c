/*
 * Exposes the sex dictionary to callers: the list argument is checked as required, then the DAO
 * fills it and the row count is returned.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// SexDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class SexDictRules : RulesBase<SexDictDAO, SexDictValidate>
    {
        public SexDictRules(SexDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 性别字典
        /// </summary>
        public int GetSexList(ref IHDSexList clsListSex)
        {
            // The list is checked before the DAO is called, because the DAO fills it in place.
            m_clsValidate.CheckRequired(clsListSex, "clsListSex");
            return m_clsDAO.GetSexList(ref clsListSex);
        }
    }
}
