namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDGroupDeptRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDGroupDeptRules : RulesBase<IHDGroupDeptDAO, IHDGroupDeptValidate>
    {
        public IHDGroupDeptRules(IHDGroupDeptDAO clsDAO) : base(clsDAO) { }
    }
}
