namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamSubclassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamSubclassDictRules : RulesBase<ExamSubclassDictDAO, ExamSubclassDictValidate>
    {
        public ExamSubclassDictRules(ExamSubclassDictDAO clsDAO) : base(clsDAO) { }
    }
}
