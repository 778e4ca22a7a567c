namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// SpecimanDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class SpecimanDictRules : RulesBase<SpecimanDictDAO, SpecimanDictValidate>
    {
        public SpecimanDictRules(SpecimanDictDAO clsDAO) : base(clsDAO) { }
    }
}
