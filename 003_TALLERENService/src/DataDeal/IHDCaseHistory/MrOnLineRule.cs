namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrOnLineRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MrOnLineRule : RulesBase<MrOnLineDAO, MrOnLineValidater>
    {
        public MrOnLineRule(MrOnLineDAO clsDAO) : base(clsDAO) { }
    }
}
