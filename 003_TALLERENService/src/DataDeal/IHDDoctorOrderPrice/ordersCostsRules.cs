namespace DataDeal.IHDDoctorOrderPrice
{
    /// <summary>
    /// ordersCostsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ordersCostsRules : RulesBase<OrdersCostsDAO, OrdersCostsValidate>
    {
        public ordersCostsRules(OrdersCostsDAO clsDAO) : base(clsDAO) { }
    }
}
