namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InpPrescRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class InpPrescRules : RulesBase<InpPrescDAO, InpPrescValidate>
    {
        public InpPrescRules(InpPrescDAO clsDAO) : base(clsDAO) { }
    }
}
