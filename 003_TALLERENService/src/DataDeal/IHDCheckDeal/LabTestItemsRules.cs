namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LabTestItemsRules : RulesBase<LabTestItemsDAO, LabTestItemsValidate>
    {
        public LabTestItemsRules(LabTestItemsDAO clsDAO) : base(clsDAO) { }
    }
}
