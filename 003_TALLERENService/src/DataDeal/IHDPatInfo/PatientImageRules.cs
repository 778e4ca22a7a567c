namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatientImageRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatientImageRules : RulesBase<PatientImageDAO, PatientImageValidate>
    {
        public PatientImageRules(PatientImageDAO clsDAO) : base(clsDAO) { }
    }
}
