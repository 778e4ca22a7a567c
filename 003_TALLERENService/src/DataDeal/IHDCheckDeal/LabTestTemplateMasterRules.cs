namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestTemplateMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LabTestTemplateMasterRules : RulesBase<LabTestTemplateMasterDAO, LabTestTemplateMasterValidate>
    {
        public LabTestTemplateMasterRules(LabTestTemplateMasterDAO clsDAO) : base(clsDAO) { }
    }
}
