namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamAppointsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamAppointsRules : RulesBase<ExamAppointsDAO, ExamAppointsValidate>
    {
        public ExamAppointsRules(ExamAppointsDAO clsDAO) : base(clsDAO) { }
    }
}
