namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDispenseReqRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DrugDispenseReqRules : RulesBase<DrugDispenseReqDAO, DrugDispenseReqValidate>
    {
        public DrugDispenseReqRules(DrugDispenseReqDAO clsDAO) : base(clsDAO) { }
    }
}
