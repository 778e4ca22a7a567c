namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamRptPatternRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamRptPatternRules : RulesBase<ExamRptPatternDAO, ExamRptPatternValidate>
    {
        public ExamRptPatternRules(ExamRptPatternDAO clsDAO) : base(clsDAO) { }
    }
}
