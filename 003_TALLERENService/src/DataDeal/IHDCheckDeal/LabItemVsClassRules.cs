namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabItemVsClassRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LabItemVsClassRules : RulesBase<LabItemVsClassDAO, LabItemVsClassValidate>
    {
        public LabItemVsClassRules(LabItemVsClassDAO clsDAO) : base(clsDAO) { }
    }
}
