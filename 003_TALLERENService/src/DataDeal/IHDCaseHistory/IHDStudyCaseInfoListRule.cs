namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDStudyCaseInfoListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDStudyCaseInfoListRule : RulesBase<IHDStudyCaseInfoListDAO, IHDStudyCaseInfoListValidater>
    {
        public IHDStudyCaseInfoListRule(IHDStudyCaseInfoListDAO clsDAO) : base(clsDAO) { }
    }
}
