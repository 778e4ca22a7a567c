namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDDeptInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDDeptInfoRules : RulesBase<IHDDeptInfoDAO, IHDDeptInfoValidate>
    {
        public IHDDeptInfoRules(IHDDeptInfoDAO clsDAO) : base(clsDAO) { }
    }
}
