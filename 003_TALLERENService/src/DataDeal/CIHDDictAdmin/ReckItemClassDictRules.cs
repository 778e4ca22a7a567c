/*
 * Checks the list argument with CheckRequired, then lets ReckItemClassDictDAO fill it and passes
 * its return value back to the caller.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ReckItemClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ReckItemClassDictRules : RulesBase<ReckItemClassDictDAO, ReckItemClassDictValidate>
    {
        public ReckItemClassDictRules(ReckItemClassDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 核算项目分类字典
        /// </summary>
        public int GetReckItemClassDictList(ref IHDReckItemClassDictInfoList clsListReckItemClassDictInfo)
        {
            // The list is checked before the DAO call, and the same ref list is then handed on.
            m_clsValidate.CheckRequired(clsListReckItemClassDictInfo, "clsListReckItemClassDictInfo");
            return m_clsDAO.GetReckItemClassDictList(ref clsListReckItemClassDictInfo);
        }
    }
}
