using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    public partial class RemindRules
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
    }
}
