/*
 * Validates remind requests with CheckRequired and passes them to RemindDAO. IRemindRules exposes
 * the batch delete, new-ID and insert calls; update and the filtered delete are reached on the
 * class itself. Insert expects lRemindID to be set already, for example from FetchNewRemindID,
 * since neither layer creates one.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// RemindRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class RemindRules : RulesBase<RemindDAO, RemindValidate>, IRemindRules
    {
        public RemindRules(RemindDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 逐条删除提醒（病人ID、就诊次、提醒索引必填），返回删除的总行数
        /// </summary>
        public int DeleteRemindList(IHDRemindList list)
        {
            // Each item is checked just before its own delete, so earlier items have already been
            // sent to the DAO when a later one is checked. An empty list returns 0; otherwise the
            // result is the sum of the per-item counts.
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

        /// <summary>
        /// 按提醒ID更新提醒，提醒ID必填；未给的项保持原值
        /// </summary>
        public int UpdateRemind(IHDRemind clsRemind)
        {
            // Only the ID is required; the DAO keeps every column whose value is null.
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
            // Only the patient is required, so a request with no other filter deletes all of that
            // patient's reminds.
            m_clsValidate.CheckRequired(clsDeleteRemind.strPatientID, "strPatientID");
            return m_clsDAO.DeleteRemind(clsDeleteRemind);
        }
    }
}
