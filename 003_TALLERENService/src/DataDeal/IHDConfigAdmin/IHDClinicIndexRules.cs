namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicIndexRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDClinicIndexRules : RulesBase<IHDClinicIndexDAO, IHDClinicIndexValidate>
    {
        public IHDClinicIndexRules(IHDClinicIndexDAO clsDAO) : base(clsDAO) { }
    }
}
