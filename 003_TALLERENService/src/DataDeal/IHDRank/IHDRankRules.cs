namespace DataDeal.IHDRank
{
    /// <summary>
    /// IHDRankRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDRankRules : RulesBase<IHDRankDAO, IHDRankValidate>
    {
        public IHDRankRules(IHDRankDAO clsDAO) : base(clsDAO) { }
    }
}
