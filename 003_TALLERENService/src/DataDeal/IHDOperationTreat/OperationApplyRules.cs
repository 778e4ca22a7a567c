/*
 * Puts a validation step in front of each operation_apply DAO call and then delegates. For delete
 * and insert, the application object is checked before any of its fields is read, so the
 * argument's own check runs first.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationApplyRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OperationApplyRules : RulesBase<OperationApplyDAO, OperationApplyValidate>
    {
        public OperationApplyRules(OperationApplyDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public OperationApplyRules(ISession session) : this(new OperationApplyDAO(session)) { }

        /// <summary>
        /// 删除一个手术申请（病人ID必填），返回删除的行数
        /// </summary>
        public int DeleteOperationApply(IHDFZOperationApply clsFZOperationApply)
        {
            m_clsValidate.CheckRequired(clsFZOperationApply, "clsFZOperationApply");
            // Only the patient id is checked here; visit and schedule id are not, even though the
            // delete matches on them.
            m_clsValidate.CheckRequired(clsFZOperationApply.strPatientID, "strPatientID");
            return m_clsDAO.DeleteOperationApply(clsFZOperationApply);
        }

        /// <summary>
        /// 一次住院的手术申请的下一个空闲预约号（病人ID必填）
        /// </summary>
        public int GetMaxOperationApplyScheduleId(string strPatientID, int nVisitID, ref int nScheduleID)
        {
            // nVisitID is not checked; only the patient id is.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetMaxOperationApplyScheduleId(strPatientID, nVisitID, ref nScheduleID);
        }

        /// <summary>
        /// 插入手术申请（病人ID、就诊次、预约号必填）
        /// </summary>
        public int InsertOperationApply(IHDFZOperationApply clsFZOperationApply)
        {
            m_clsValidate.CheckRequired(clsFZOperationApply, "clsFZOperationApply");
            m_clsValidate.CheckRequired(clsFZOperationApply.strPatientID, "strPatientID");
            // nVisitID and nScheduleID go to CheckRequired in the same way as the reference
            // arguments; what counts as missing for these values is decided in ValidateBase.
            m_clsValidate.CheckRequired(clsFZOperationApply.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsFZOperationApply.nScheduleID, "nScheduleID");
            return m_clsDAO.InsertOperationApply(clsFZOperationApply);
        }
    }
}
