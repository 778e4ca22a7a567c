namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDPatAdtLogDiagListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDPatAdtLogDiagListRules : RulesBase<IHDPatAdtLogDiagListDAO, IHDPatAdtLogDiagListValidate>
    {
        public IHDPatAdtLogDiagListRules(IHDPatAdtLogDiagListDAO clsDAO) : base(clsDAO) { }
    }
}
