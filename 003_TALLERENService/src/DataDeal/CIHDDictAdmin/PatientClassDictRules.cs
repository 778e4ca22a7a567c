namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatientClassDictRules : RulesBase<PatientClassDictDAO, PatientClassDictValidate>
    {
        public PatientClassDictRules(PatientClassDictDAO clsDAO) : base(clsDAO) { }
    }
}
