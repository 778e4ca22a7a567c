namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// InformationRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class InformationRules : RulesBase<InformationDAO, InformationValidate>
    {
        public InformationRules(InformationDAO clsDAO) : base(clsDAO) { }
    }
}
