using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    public partial class RemindRules : IRemindRules
    {
        /// <summary>
        /// 逐条删除提醒（病人ID、就诊次、提醒索引必填），返回删除的总行数
        /// </summary>
        public int DeleteRemindList(IHDRemindList list)
        {
            m_clsValidate.CheckRequired(list, "clsListRemind");
            int nCount = 0;
            foreach (IHDRemind clsRemind in list)
            {
                m_clsValidate.CheckRequired(clsRemind.strPatientID, "strPatientID");
                m_clsValidate.CheckRequired(clsRemind.nVisitID, "nVisitID");
                m_clsValidate.CheckRequired(clsRemind.strRemindIndex, "strRemindIndex");
                nCount += m_clsDAO.DeleteRemind(clsRemind);
            }
            return nCount;
        }

        /// <summary>
        /// 新的提醒ID
        /// </summary>
        public int FetchNewRemindID(ref long lRemindID)
        {
            return m_clsDAO.FetchNewRemindID(ref lRemindID);
        }

        /// <summary>
        /// 插入提醒（提醒ID、病人ID必填）
        /// </summary>
        public int InsertRemind(IHDRemind clsRemind)
        {
            m_clsValidate.CheckRequired(clsRemind, "clsRemind");
            m_clsValidate.CheckRequired(clsRemind.lRemindID, "lRemindID");
            m_clsValidate.CheckRequired(clsRemind.strPatientID, "strPatientID");
            return m_clsDAO.InsertRemind(clsRemind);
        }
    }
}
