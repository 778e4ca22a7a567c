namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DischargeDispositionDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DischargeDispositionDictRules : RulesBase<DischargeDispositionDictDAO, DischargeDispositionDictValidate>
    {
        public DischargeDispositionDictRules(DischargeDispositionDictDAO clsDAO) : base(clsDAO) { }
    }
}
