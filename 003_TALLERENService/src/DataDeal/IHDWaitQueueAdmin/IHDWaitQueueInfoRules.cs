namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// IHDWaitQueueInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDWaitQueueInfoRules : RulesBase<IHDWaitQueueInfoDAO, IHDWaitQueueInfoValidate>
    {
        public IHDWaitQueueInfoRules(IHDWaitQueueInfoDAO clsDAO) : base(clsDAO) { }
    }
}
