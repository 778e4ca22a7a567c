namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// OutpWaitQueueRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OutpWaitQueueRules : RulesBase<OutpWaitQueueDAO, OutpWaitQueueValidate>
    {
        public OutpWaitQueueRules(OutpWaitQueueDAO clsDAO) : base(clsDAO) { }
    }
}
