namespace DataDeal.IHDMedicalWordTreat
{
    /// <summary>
    /// MedicalWordRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MedicalWordRecRules : RulesBase<MedicalWordRecDAO, MedicalWordRecValidate>
    {
        public MedicalWordRecRules(MedicalWordRecDAO clsDAO) : base(clsDAO) { }
    }
}
