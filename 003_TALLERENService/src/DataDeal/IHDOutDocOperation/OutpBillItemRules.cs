namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpBillItemRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OutpBillItemRules : RulesBase<OutpBillItemDAO, OutpBillItemValidate>
    {
        public OutpBillItemRules(OutpBillItemDAO clsDAO) : base(clsDAO) { }
    }
}
