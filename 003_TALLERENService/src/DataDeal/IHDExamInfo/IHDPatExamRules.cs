namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDPatExamRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDPatExamRules : RulesBase<IHDPatExamDAO, IHDPatExamValidate>
    {
        public IHDPatExamRules(IHDPatExamDAO clsDAO) : base(clsDAO) { }
    }
}
