/*
 * Checks that both the query and the result list are supplied, then delegates the wait-queue
 * listing to IHDWaitQueueInfoDAO.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// IHDWaitQueueInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDWaitQueueInfoRules : RulesBase<IHDWaitQueueInfoDAO, IHDWaitQueueInfoValidate>
    {
        public IHDWaitQueueInfoRules(IHDWaitQueueInfoDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 候诊队列信息
        /// </summary>
        public int GetWaitQueueInfo(IHDWaitQueueQry clsWaitQueueQry, ref IHDWaitQueueInfoList clsListWaitQueueInfo)
        {
            m_clsValidate.CheckRequired(clsWaitQueueQry, "clsWaitQueueQry");
            // The DAO hands this list to Fill to receive rows, so a null list throws
            // CIHDDBInvalidParamExp here rather than failing later.
            m_clsValidate.CheckRequired(clsListWaitQueueInfo, "clsListWaitQueueInfo");
            return m_clsDAO.GetWaitQueueInfo(clsWaitQueueQry, ref clsListWaitQueueInfo);
        }
    }
}
