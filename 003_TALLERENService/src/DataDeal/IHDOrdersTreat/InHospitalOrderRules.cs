namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InHospitalOrderRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class InHospitalOrderRules : RulesBase<InHospitalOrderDAO, InHospitalOrderValidate>
    {
        public InHospitalOrderRules(InHospitalOrderDAO clsDAO) : base(clsDAO) { }
    }
}
