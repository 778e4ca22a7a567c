namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemReportRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamMasterItemReportRules : RulesBase<ExamMasterItemReportDAO, ExamMasterItemReportValidate>
    {
        public ExamMasterItemReportRules(ExamMasterItemReportDAO clsDAO) : base(clsDAO) { }
    }
}
