namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// MedicalCostsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MedicalCostsRules : RulesBase<MedicalCostsDAO, MedicalCostsValidate>
    {
        public MedicalCostsRules(MedicalCostsDAO clsDAO) : base(clsDAO) { }
    }
}
