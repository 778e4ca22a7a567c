namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusChgDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatientStatusChgDictRules : RulesBase<PatientStatusChgDictDAO, PatientStatusChgDictValidate>
    {
        public PatientStatusChgDictRules(PatientStatusChgDictDAO clsDAO) : base(clsDAO) { }
    }
}
