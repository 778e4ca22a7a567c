namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// GroupOrderItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class GroupOrderItemsRules : RulesBase<GroupOrderItemsDAO, GroupOrderItemsValidate>
    {
        public GroupOrderItemsRules(GroupOrderItemsDAO clsDAO) : base(clsDAO) { }
    }
}
