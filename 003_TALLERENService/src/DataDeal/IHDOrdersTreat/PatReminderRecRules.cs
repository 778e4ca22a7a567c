/*
 * Checks arguments for the reminder-record operations and forwards each one to PatReminderRecDAO,
 * returning its count. The patient ID is required everywhere. The visit number stays optional for
 * delete and search, where null widens the operation to all of the patient's visits.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// PatReminderRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatReminderRecRules : RulesBase<PatReminderRecDAO, PatReminderRecValidate>
    {
        public PatReminderRecRules(PatReminderRecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 删除提示记录（病人ID必填）
        /// </summary>
        public int DeleteReminderRec(string strPatientID, int? nVisitID)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeleteReminderRec(strPatientID, nVisitID);
        }

        /// <summary>
        /// 保存（插入）提示记录（病人ID、就诊次必填）
        /// </summary>
        public int Save(IHDReminderRec clsReminderRec)
        {
            // Save only inserts and does not update an existing record. Only the patient ID and
            // the visit are required; the item number, dates, context and operator go through
            // unchecked.
            m_clsValidate.CheckRequired(clsReminderRec, "clsReminderRec");
            m_clsValidate.CheckRequired(clsReminderRec.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsReminderRec.nVisitID, "nVisitID");
            return m_clsDAO.InsertReminderRec(clsReminderRec);
        }

        /// <summary>
        /// 查提示记录（病人ID必填）
        /// </summary>
        public int SearchReminderRec(string strPatientID, int? nVisitID, ref IHDReminderRecList list)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(list, "clsReminderRecList");
            return m_clsDAO.SearchReminderRec(strPatientID, nVisitID, ref list);
        }
    }
}
