/*
 * Requires the isolation indicator list before IsolationIndicatorDictDAO fills it, and returns the
 * DAO's count without change.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IsolationIndicatorDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IsolationIndicatorDictRules : RulesBase<IsolationIndicatorDictDAO, IsolationIndicatorDictValidate>
    {
        public IsolationIndicatorDictRules(IsolationIndicatorDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 隔离标志字典
        /// </summary>
        public int GetIsolationIndicatorList(ref IHDIsolationIndicatorList clsListIsolationIndicator)
        {
            // The check comes before the DAO call, so the list is checked before any query runs.
            m_clsValidate.CheckRequired(clsListIsolationIndicator, "clsListIsolationIndicator");
            return m_clsDAO.GetIsolationIndicatorList(ref clsListIsolationIndicator);
        }
    }
}
