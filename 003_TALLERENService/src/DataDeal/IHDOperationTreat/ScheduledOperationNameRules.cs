/*
 * Validates arguments for scheduled operation names, then hands them to ScheduledOperationNameDAO
 * on the same session. The DAO's int is returned unchanged.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// ScheduledOperationNameRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ScheduledOperationNameRules : RulesBase<ScheduledOperationNameDAO, ScheduledOperationNameValidate>
    {
        public ScheduledOperationNameRules(ScheduledOperationNameDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public ScheduledOperationNameRules(ISession session) : this(new ScheduledOperationNameDAO(session)) { }

        /// <summary>
        /// 插入手术预约的手术名称（病人ID、就诊次、预约号、手术序号必填）
        /// </summary>
        public int InsertScheduledOperationName(IHDScheduleOperationName clsScheduleOperationName)
        {
            // Five checks run before the insert: the object first, then the patient ID, visit,
            // schedule ID and operation number. These cover the key columns the DAO writes. The
            // operation text and scale are not checked and go to the DAO as given.
            m_clsValidate.CheckRequired(clsScheduleOperationName, "clsScheduleOperationName");
            m_clsValidate.CheckRequired(clsScheduleOperationName.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsScheduleOperationName.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsScheduleOperationName.nScheduleID, "nScheduleID");
            m_clsValidate.CheckRequired(clsScheduleOperationName.nOperationNo, "nOperationNo");
            return m_clsDAO.InsertScheduledOperationName(clsScheduleOperationName);
        }

        /// <summary>
        /// 删除手术预约的手术名称（病人ID必填），返回删除的行数
        /// </summary>
        public int DeleteOperationScheduleName(string strPatientID, int nVisitID, int nScheduleID)
        {
            // Only the patient ID is checked. Visit and schedule are plain ints, so they always
            // have a value, and 0 is passed to the DAO like any other number.
            m_clsValidate.CheckRequired(strPatientID, "strPID");
            return m_clsDAO.DeleteOperationScheduleName(strPatientID, nVisitID, nScheduleID);
        }
    }
}
