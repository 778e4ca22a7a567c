/*
 * Requires the value list to be supplied before MrValueDictDAO fills it, and returns the DAO's
 * count unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MrValueDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MrValueDictRules : RulesBase<MrValueDictDAO, MrValueDictValidate>
    {
        public MrValueDictRules(MrValueDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病案价值字典
        /// </summary>
        public int GetMRValueList(ref IHDMRValueList clsListMRValue)
        {
            // The check runs before the query is issued.
            m_clsValidate.CheckRequired(clsListMRValue, "clsListMRValue");
            return m_clsDAO.GetMRValueList(ref clsListMRValue);
        }
    }
}
