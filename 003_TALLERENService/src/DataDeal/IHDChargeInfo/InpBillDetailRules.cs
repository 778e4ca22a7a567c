namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// InpBillDetailRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class InpBillDetailRules : RulesBase<InpBillDetailDAO, InpBillDetailValidate>
    {
        public InpBillDetailRules(InpBillDetailDAO clsDAO) : base(clsDAO) { }
    }
}
