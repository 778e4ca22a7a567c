namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDispenseRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DrugDispenseRecRules : RulesBase<DrugDispenseRecDAO, DrugDispenseRecValidate>
    {
        public DrugDispenseRecRules(DrugDispenseRecDAO clsDAO) : base(clsDAO) { }
    }
}
