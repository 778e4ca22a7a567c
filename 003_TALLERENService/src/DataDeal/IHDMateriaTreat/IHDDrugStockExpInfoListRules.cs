namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugStockExpInfoListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDDrugStockExpInfoListRules : RulesBase<IHDDrugStockExpInfoListDAO, IHDDrugStockExpInfoListValidate>
    {
        public IHDDrugStockExpInfoListRules(IHDDrugStockExpInfoListDAO clsDAO) : base(clsDAO) { }
    }
}
