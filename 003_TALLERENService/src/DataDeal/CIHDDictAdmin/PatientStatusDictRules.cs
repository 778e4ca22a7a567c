namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatientStatusDictRules : RulesBase<PatientStatusDictDAO, PatientStatusDictValidate>
    {
        public PatientStatusDictRules(PatientStatusDictDAO clsDAO) : base(clsDAO) { }
    }
}
