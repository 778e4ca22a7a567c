namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// IHDFZOperationApplyListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDFZOperationApplyListRules : RulesBase<IHDFZOperationApplyListDAO, IHDFZOperationApplyListValidate>
    {
        public IHDFZOperationApplyListRules(IHDFZOperationApplyListDAO clsDAO) : base(clsDAO) { }
    }
}
