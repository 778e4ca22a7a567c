namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MedicalPayWayDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MedicalPayWayDictRules : RulesBase<MedicalPayWayDictDAO, MedicalPayWayDictValidate>
    {
        public MedicalPayWayDictRules(MedicalPayWayDictDAO clsDAO) : base(clsDAO) { }
    }
}
