namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatMasterIndexRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatMasterIndexRules : RulesBase<PatMasterIndexDAO, PatMasterIndexValidate>
    {
        public PatMasterIndexRules(PatMasterIndexDAO clsDAO) : base(clsDAO) { }
    }
}
