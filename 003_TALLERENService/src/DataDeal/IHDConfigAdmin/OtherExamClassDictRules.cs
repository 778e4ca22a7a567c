namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// OtherExamClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OtherExamClassDictRules : RulesBase<OtherExamClassDictDAO, OtherExamClassDictValidate>
    {
        public OtherExamClassDictRules(OtherExamClassDictDAO clsDAO) : base(clsDAO) { }
    }
}
