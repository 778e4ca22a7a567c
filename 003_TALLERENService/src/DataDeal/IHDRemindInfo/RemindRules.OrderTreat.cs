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
            int n = 0;
            foreach (IHDRemind c in list)
            {
                m_clsValidate.CheckRequired(c.strPatientID, "strPatientID");
                m_clsValidate.CheckRequired(c.nVisitID, "nVisitID");
                m_clsValidate.CheckRequired(c.strRemindIndex, "strRemindIndex");
                n += m_clsDAO.DeleteRemind(c);
            }
            return n;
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
        public int InsertRemind(IHDRemind c)
        {
            m_clsValidate.CheckRequired(c, "clsRemind");
            m_clsValidate.CheckRequired(c.lRemindID, "lRemindID");
            m_clsValidate.CheckRequired(c.strPatientID, "strPatientID");
            return m_clsDAO.InsertRemind(c);
        }
    }
}
