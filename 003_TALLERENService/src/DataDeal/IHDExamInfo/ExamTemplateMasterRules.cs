namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamTemplateMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamTemplateMasterRules : RulesBase<ExamTemplateMasterDAO, ExamTemplateMasterValidate>
    {
        public ExamTemplateMasterRules(ExamTemplateMasterDAO clsDAO) : base(clsDAO) { }
    }
}
