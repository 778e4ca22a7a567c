namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpOrderDescRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OutpOrderDescRules : RulesBase<OutpOrderDescDAO, OutpOrderDescValidate>
    {
        public OutpOrderDescRules(OutpOrderDescDAO clsDAO) : base(clsDAO) { }
    }
}
