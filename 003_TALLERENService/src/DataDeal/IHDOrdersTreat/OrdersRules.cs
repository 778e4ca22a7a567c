namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// OrdersRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OrdersRules : RulesBase<OrdersDAO, OrdersValidate>
    {
        public OrdersRules(OrdersDAO clsDAO) : base(clsDAO) { }
    }
}
