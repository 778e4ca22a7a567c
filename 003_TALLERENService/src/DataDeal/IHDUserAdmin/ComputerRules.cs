namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// ComputerRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ComputerRules : RulesBase<ComputerDAO, ComputerValidate>
    {
        public ComputerRules(ComputerDAO clsDAO) : base(clsDAO) { }
    }
}
