namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// OrderSheetImageRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OrderSheetImageRules : RulesBase<OrderSheetImageDAO, OrderSheetImageValidate>
    {
        public OrderSheetImageRules(OrderSheetImageDAO clsDAO) : base(clsDAO) { }
    }
}
