namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// TreatingResultDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class TreatingResultDictRules : RulesBase<TreatingResultDictDAO, TreatingResultDictValidate>
    {
        public TreatingResultDictRules(TreatingResultDictDAO clsDAO) : base(clsDAO) { }
    }
}
