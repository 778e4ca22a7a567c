namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// EmrTimelineDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class EmrTimelineDictRules : RulesBase<EmrTimelineDictDAO, EmrTimelineDictValidate>
    {
        public EmrTimelineDictRules(EmrTimelineDictDAO clsDAO) : base(clsDAO) { }
    }
}
