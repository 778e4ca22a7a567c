namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// GroupOrderMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class GroupOrderMasterRules : RulesBase<GroupOrderMasterDAO, GroupOrderMasterValidate>
    {
        public GroupOrderMasterRules(GroupOrderMasterDAO clsDAO) : base(clsDAO) { }
    }
}
