namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ClinicItemNameDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ClinicItemNameDictRules : RulesBase<ClinicItemNameDictDAO, ClinicItemNameDictValidate>
    {
        public ClinicItemNameDictRules(ClinicItemNameDictDAO clsDAO) : base(clsDAO) { }
    }
}
