using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DeliverRankDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DeliverRankDictRules : RulesBase<DeliverRankDictDAO, DeliverRankDictValidate>
    {
        public DeliverRankDictRules(DeliverRankDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 产程字典
        /// </summary>
        public int GetDeliverRankList(ref IHDDeliverRankInfoList clsListDeliverRankInfo)
        {
            // The list is the only argument, so it is the only thing checked before
            // DeliverRankDictDAO fills it by ref and its result is returned unchanged.
            m_clsValidate.CheckRequired(clsListDeliverRankInfo, "clsListDeliverRankInfo");
            return m_clsDAO.GetDeliverRankList(ref clsListDeliverRankInfo);
        }
    }
}
