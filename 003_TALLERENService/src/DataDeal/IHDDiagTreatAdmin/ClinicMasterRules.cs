namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// ClinicMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ClinicMasterRules : RulesBase<ClinicMasterDAO, ClinicMasterValidate>
    {
        public ClinicMasterRules(ClinicMasterDAO clsDAO) : base(clsDAO) { }
    }
}
