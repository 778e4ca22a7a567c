namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NurseRankDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class NurseRankDictRules : RulesBase<NurseRankDictDAO, NurseRankDictValidate>
    {
        public NurseRankDictRules(NurseRankDictDAO clsDAO) : base(clsDAO) { }
    }
}
