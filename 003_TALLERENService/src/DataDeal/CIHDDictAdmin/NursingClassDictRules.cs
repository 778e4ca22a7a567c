namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NursingClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class NursingClassDictRules : RulesBase<NursingClassDictDAO, NursingClassDictValidate>
    {
        public NursingClassDictRules(NursingClassDictDAO clsDAO) : base(clsDAO) { }
    }
}
