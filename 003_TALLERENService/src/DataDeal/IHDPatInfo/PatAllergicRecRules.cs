namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatAllergicRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatAllergicRecRules : RulesBase<PatAllergicRecDAO, PatAllergicRecValidate>
    {
        public PatAllergicRecRules(PatAllergicRecDAO clsDAO) : base(clsDAO) { }
    }
}
