namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicItemRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDClinicItemRules : RulesBase<IHDClinicItemDAO, IHDClinicItemValidate>
    {
        public IHDClinicItemRules(IHDClinicItemDAO clsDAO) : base(clsDAO) { }
    }
}
