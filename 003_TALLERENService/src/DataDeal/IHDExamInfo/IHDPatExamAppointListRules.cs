namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDPatExamAppointListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDPatExamAppointListRules : RulesBase<IHDPatExamAppointListDAO, IHDPatExamAppointListValidate>
    {
        public IHDPatExamAppointListRules(IHDPatExamAppointListDAO clsDAO) : base(clsDAO) { }
    }
}
