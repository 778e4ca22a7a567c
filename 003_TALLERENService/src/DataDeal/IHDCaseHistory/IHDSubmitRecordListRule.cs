namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDSubmitRecordListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDSubmitRecordListRule : RulesBase<IHDSubmitRecordListDAO, IHDSubmitRecordListValidater>
    {
        public IHDSubmitRecordListRule(IHDSubmitRecordListDAO clsDAO) : base(clsDAO) { }
    }
}
