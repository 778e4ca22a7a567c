/*
 * Checks the required inputs for the wait-queue count and update, then forwards them to
 * OutpWaitQueueDAO.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// OutpWaitQueueRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutpWaitQueueRules : RulesBase<OutpWaitQueueDAO, OutpWaitQueueValidate>
    {
        public OutpWaitQueueRules(OutpWaitQueueDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 候诊人数
        /// </summary>
        public int GetWaitQueueNum(IHDWaitQueueQry clsWaitQueueQry, ref int nRecNum)
        {
            // Only the query object is required. Its conditions may all be empty, which counts the
            // whole queue.
            m_clsValidate.CheckRequired(clsWaitQueueQry, "clsWaitQueueQry");
            return m_clsDAO.GetWaitQueueNum(clsWaitQueueQry, ref nRecNum);
        }

        /// <summary>
        /// 改候诊状态和医生
        /// </summary>
        public int UpdateWaitQueueStatusAndDoctor(IHDWaitQueueInfo clsWaitQueueInfo)
        {
            m_clsValidate.CheckRequired(clsWaitQueueInfo, "clsWaitQueueInfo");
            // Visit date and visit number are required because together they pick the rows to
            // update. The object check must run first, since reading these fields from a null
            // object would throw.
            m_clsValidate.CheckRequired(clsWaitQueueInfo.dtVisitDate, "clsWaitQueueInfo.dtVisitDate");
            m_clsValidate.CheckRequired(clsWaitQueueInfo.nVisitNO, "clsWaitQueueInfo.nVisitNO");
            return m_clsDAO.UpdateWaitQueueStatusAndDoctor(clsWaitQueueInfo);
        }
    }
}
