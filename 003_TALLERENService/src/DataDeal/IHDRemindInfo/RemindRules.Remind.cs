using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    public partial class RemindRules
    {
        /// <summary>
        /// 按提醒ID更新提醒，提醒ID必填；未给的项保持原值
        /// </summary>
        public int UpdateRemind(IHDRemind clsRemind)
        {
            m_clsValidate.CheckRequired(clsRemind, "clsRemind");
            m_clsValidate.CheckRequired(clsRemind.lRemindID, "lRemindID");
            return m_clsDAO.UpdateRemind(clsRemind);
        }

        /// <summary>
        /// 按病人（必填）及给出的就诊、提醒类别、索引、开始时间、提醒ID删除提醒
        /// </summary>
        public int DeleteRemind(IHDDeleteRemind clsDeleteRemind)
        {
            m_clsValidate.CheckRequired(clsDeleteRemind, "clsDeleteRemind");
            m_clsValidate.CheckRequired(clsDeleteRemind.strPatientID, "strPatientID");
            return m_clsDAO.DeleteRemind(clsDeleteRemind);
        }
    }
}
