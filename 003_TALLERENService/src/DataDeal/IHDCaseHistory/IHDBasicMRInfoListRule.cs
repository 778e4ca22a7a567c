namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDBasicMRInfoListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDBasicMRInfoListRule : RulesBase<IHDBasicMRInfoListDAO, IHDBasicMRInfoListValidater>
    {
        public IHDBasicMRInfoListRule(IHDBasicMRInfoListDAO clsDAO) : base(clsDAO) { }
    }
}
