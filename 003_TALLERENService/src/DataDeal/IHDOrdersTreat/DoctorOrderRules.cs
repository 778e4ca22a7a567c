namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// DoctorOrderRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DoctorOrderRules : RulesBase<DoctorOrderDAO, DoctorOrderValidate>
    {
        public DoctorOrderRules(DoctorOrderDAO clsDAO) : base(clsDAO) { }
    }
}
