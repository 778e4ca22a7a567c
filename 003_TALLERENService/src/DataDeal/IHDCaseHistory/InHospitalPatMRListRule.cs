namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// InHospitalPatMRListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class InHospitalPatMRListRule : RulesBase<InHospitalPatMRListDAO, InHospitalPatMRListValidate>
    {
        public InHospitalPatMRListRule(InHospitalPatMRListDAO clsDAO) : base(clsDAO) { }
    }
}
