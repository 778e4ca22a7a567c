namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrIndexRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MrIndexRule : RulesBase<MrIndexDAO, MrIndexValidater>
    {
        public MrIndexRule(MrIndexDAO clsDAO) : base(clsDAO) { }
    }
}
