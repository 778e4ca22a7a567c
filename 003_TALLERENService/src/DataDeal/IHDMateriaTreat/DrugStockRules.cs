namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugStockRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DrugStockRules : RulesBase<DrugStockDAO, DrugStockValidate>
    {
        public DrugStockRules(DrugStockDAO clsDAO) : base(clsDAO) { }
    }
}
