namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DrugNameDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DrugNameDictRules : RulesBase<DrugNameDictDAO, DrugNameDictValidate>
    {
        public DrugNameDictRules(DrugNameDictDAO clsDAO) : base(clsDAO) { }
    }
}
