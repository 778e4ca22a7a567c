namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDPreDischargePatListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDPreDischargePatListRules : RulesBase<IHDPreDischargePatListDAO, IHDPreDischargePatListValidate>
    {
        public IHDPreDischargePatListRules(IHDPreDischargePatListDAO clsDAO) : base(clsDAO) { }
    }
}
