namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamMasterRules : RulesBase<ExamMasterDAO, ExamMasterValidate>
    {
        public ExamMasterRules(ExamMasterDAO clsDAO) : base(clsDAO) { }
    }
}
