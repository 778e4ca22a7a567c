using TALLEREN.DataModel;

namespace DataDeal.IHDWaitQueueAdmin
{
    public partial class IHDWaitQueueInfoRules
    {
        /// <summary>
        /// 候诊队列信息
        /// </summary>
        public int GetWaitQueueInfo(IHDWaitQueueQry clsWaitQueueQry, ref IHDWaitQueueInfoList clsListWaitQueueInfo)
        {
            m_clsValidate.CheckRequired(clsWaitQueueQry, "clsWaitQueueQry");
            m_clsValidate.CheckRequired(clsListWaitQueueInfo, "clsListWaitQueueInfo");
            return m_clsDAO.GetWaitQueueInfo(clsWaitQueueQry, ref clsListWaitQueueInfo);
        }
    }
}
