namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DrugDictRules : RulesBase<DrugDictDAO, DrugDictValidate>
    {
        public DrugDictRules(DrugDictDAO clsDAO) : base(clsDAO) { }
    }
}
