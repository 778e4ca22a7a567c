namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestTemplateItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LabTestTemplateItemsRules : RulesBase<LabTestTemplateItemsDAO, LabTestTemplateItemsValidate>
    {
        public LabTestTemplateItemsRules(LabTestTemplateItemsDAO clsDAO) : base(clsDAO) { }
    }
}
