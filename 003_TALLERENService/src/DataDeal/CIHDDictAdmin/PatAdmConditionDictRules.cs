namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatAdmConditionDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatAdmConditionDictRules : RulesBase<PatAdmConditionDictDAO, PatAdmConditionDictValidate>
    {
        public PatAdmConditionDictRules(PatAdmConditionDictDAO clsDAO) : base(clsDAO) { }
    }
}
