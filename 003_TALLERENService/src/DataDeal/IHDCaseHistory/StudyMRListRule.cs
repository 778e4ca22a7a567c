namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// StudyMRListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class StudyMRListRule : RulesBase<StudyMRListDAO, StudyMRListValidate>
    {
        public StudyMRListRule(StudyMRListDAO clsDAO) : base(clsDAO) { }
    }
}
