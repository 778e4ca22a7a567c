namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LabTestMasterRules : RulesBase<LabTestMasterDAO, LabTestMasterValidate>
    {
        public LabTestMasterRules(LabTestMasterDAO clsDAO) : base(clsDAO) { }
    }
}
