namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DrugInfoRules : RulesBase<DrugInfoDAO, DrugInfoValidate>
    {
        public DrugInfoRules(DrugInfoDAO clsDAO) : base(clsDAO) { }
    }
}
