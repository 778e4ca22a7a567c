/*
 * Runs CheckRequired on the perform frequency list, then has PerformFreqDictDAO fill it and
 * returns the DAO's result.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PerformFreqDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PerformFreqDictRules : RulesBase<PerformFreqDictDAO, PerformFreqDictValidate>
    {
        public PerformFreqDictRules(PerformFreqDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 执行频次字典
        /// </summary>
        public int GetPerfromFreqList(ref IHDPerformFreqList clsListPerformFreq)
        {
            m_clsValidate.CheckRequired(clsListPerformFreq, "clsListPerformFreq");
            // The ref list goes through unchanged to the DAO, which fills it.
            return m_clsDAO.GetPerfromFreqList(ref clsListPerformFreq);
        }
    }
}
