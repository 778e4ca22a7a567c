/*
 * Requires the shift list to be supplied before NurseRankDictDAO fills it. The DAO's count is
 * returned unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NurseRankDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class NurseRankDictRules : RulesBase<NurseRankDictDAO, NurseRankDictValidate>
    {
        public NurseRankDictRules(NurseRankDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 班次字典
        /// </summary>
        public int GetRankInfoList(ref IHDRankInfoList clsListRankInfo)
        {
            // The check runs before the query is issued.
            m_clsValidate.CheckRequired(clsListRankInfo, "clsListRankInfo");
            return m_clsDAO.GetRankInfoList(ref clsListRankInfo);
        }
    }
}
