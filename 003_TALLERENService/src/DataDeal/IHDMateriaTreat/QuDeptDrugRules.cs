namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// QuDeptDrugRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class QuDeptDrugRules : RulesBase<QuDeptDrugDAO, QuDeptDrugValidate>
    {
        public QuDeptDrugRules(QuDeptDrugDAO clsDAO) : base(clsDAO) { }
    }
}
