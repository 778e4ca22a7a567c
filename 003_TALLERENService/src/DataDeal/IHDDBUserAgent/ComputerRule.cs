namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// ComputerRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ComputerRule : RulesBase<ComputerDAO, ComputerValidater>
    {
        public ComputerRule(ComputerDAO clsDAO) : base(clsDAO) { }
    }
}
