namespace DataDeal.IHDInpNursingCare
{
    /// <summary>
    /// CarePerformDeptDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class CarePerformDeptDictRules : RulesBase<CarePerformDeptDictDAO, CarePerformDeptDictValidate>
    {
        public CarePerformDeptDictRules(CarePerformDeptDictDAO clsDAO) : base(clsDAO) { }
    }
}
