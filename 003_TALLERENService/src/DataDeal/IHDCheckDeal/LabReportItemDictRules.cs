namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabReportItemDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LabReportItemDictRules : RulesBase<LabReportItemDictDAO, LabReportItemDictValidate>
    {
        public LabReportItemDictRules(LabReportItemDictDAO clsDAO) : base(clsDAO) { }
    }
}
