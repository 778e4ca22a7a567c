namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDExamBillItemsListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDExamBillItemsListRules : RulesBase<IHDExamBillItemsListDAO, IHDExamBillItemsListValidate>
    {
        public IHDExamBillItemsListRules(IHDExamBillItemsListDAO clsDAO) : base(clsDAO) { }
    }
}
