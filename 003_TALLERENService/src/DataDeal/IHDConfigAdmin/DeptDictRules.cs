namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// DeptDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DeptDictRules : RulesBase<DeptDictDAO, DeptDictValidate>
    {
        public DeptDictRules(DeptDictDAO clsDAO) : base(clsDAO) { }
    }
}
