namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DrugStorageDeptRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DrugStorageDeptRules : RulesBase<DrugStorageDeptDAO, DrugStorageDeptValidate>
    {
        public DrugStorageDeptRules(DrugStorageDeptDAO clsDAO) : base(clsDAO) { }
    }
}
