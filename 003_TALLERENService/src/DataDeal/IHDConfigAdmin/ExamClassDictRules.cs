namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamClassDictRules : RulesBase<ExamClassDictDAO, ExamClassDictValidate>
    {
        public ExamClassDictRules(ExamClassDictDAO clsDAO) : base(clsDAO) { }
    }
}
