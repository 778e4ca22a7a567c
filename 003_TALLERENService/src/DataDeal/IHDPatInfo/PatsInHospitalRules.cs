namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatsInHospitalRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatsInHospitalRules : RulesBase<PatsInHospitalDAO, PatsInHospitalValidate>
    {
        public PatsInHospitalRules(PatsInHospitalDAO clsDAO) : base(clsDAO) { }
    }
}
