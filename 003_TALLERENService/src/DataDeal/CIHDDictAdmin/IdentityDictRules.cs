/*
 * Requires the identity list to be supplied before IdentityDictDAO fills it. The number of rows
 * the DAO reports is returned to the caller unchanged, with no further processing at this layer.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IdentityDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IdentityDictRules : RulesBase<IdentityDictDAO, IdentityDictValidate>
    {
        public IdentityDictRules(IdentityDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 身份字典
        /// </summary>
        public int GetIdentityList(ref IHDIdentityList clsListIdentity)
        {
            // The check runs first, so the list is checked before any query is issued.
            m_clsValidate.CheckRequired(clsListIdentity, "clsListIdentity");
            return m_clsDAO.GetIdentityList(ref clsListIdentity);
        }
    }
}
