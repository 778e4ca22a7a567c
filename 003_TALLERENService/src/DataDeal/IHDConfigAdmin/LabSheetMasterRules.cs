namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// LabSheetMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LabSheetMasterRules : RulesBase<LabSheetMasterDAO, LabSheetMasterValidate>
    {
        public LabSheetMasterRules(LabSheetMasterDAO clsDAO) : base(clsDAO) { }
    }
}
