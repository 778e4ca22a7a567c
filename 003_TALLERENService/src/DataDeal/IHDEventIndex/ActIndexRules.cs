namespace DataDeal.IHDEventIndex
{
    /// <summary>
    /// ActIndexRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ActIndexRules : RulesBase<ActIndexDAO, ActIndexValidate>
    {
        public ActIndexRules(ActIndexDAO clsDAO) : base(clsDAO) { }
    }
}
