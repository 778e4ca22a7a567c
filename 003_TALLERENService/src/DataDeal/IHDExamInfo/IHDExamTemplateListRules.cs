namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDExamTemplateListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDExamTemplateListRules : RulesBase<IHDExamTemplateListDAO, IHDExamTemplateListValidate>
    {
        public IHDExamTemplateListRules(IHDExamTemplateListDAO clsDAO) : base(clsDAO) { }
    }
}
