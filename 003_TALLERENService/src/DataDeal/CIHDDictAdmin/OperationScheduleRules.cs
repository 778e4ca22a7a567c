/*
 * Wraps OperationScheduleDAO with argument checks: each method runs CheckRequired on its inputs
 * and then calls the DAO method of the same name. The two count methods copy the DAO's count into
 * their ref parameter and also return it, so both carry the same number. An instance can be built
 * from an existing DAO or directly from an NHibernate session.
 */
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScheduleRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OperationScheduleRules : RulesBase<OperationScheduleDAO, OperationScheduleValidate>
    {
        /// <summary>
        /// Uses a DAO supplied by the caller; the session constructor chains to this one.
        /// </summary>
        public OperationScheduleRules(OperationScheduleDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 手术注意事项
        /// </summary>
        public int GetNoteonOperation(ref List<string> strListNote)
        {
            m_clsValidate.CheckRequired(strListNote, "strListNote");
            return m_clsDAO.GetNoteonOperation(ref strListNote);
        }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public OperationScheduleRules(ISession session) : this(new OperationScheduleDAO(session)) { }

        /// <summary>
        /// 符合条件的手术预约个数，放入 nCount 并返回
        /// </summary>
        public int GetPatScheduleOperOrderCount(IHDPatOperationQry clsPatOperQry, ref int nCount)
        {
            m_clsValidate.CheckRequired(clsPatOperQry, "clsPatOperQry");
            // For example, four matching schedules give nCount = 4 and a return value of 4, so the
            // return here is a count, unlike the constant 1 from GetMaxOperationScheduleId.
            nCount = m_clsDAO.GetPatScheduleOperOrderCount(clsPatOperQry);
            return nCount;
        }

        /// <summary>
        /// 一次住院的下一个空闲预约号（病人ID必填）
        /// </summary>
        public int GetMaxOperationScheduleId(string strPatientID, int nVisitID, ref int nScheduleID)
        {
            // Only the patient id is checked; nVisitID goes to the DAO as given.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetMaxOperationScheduleId(strPatientID, nVisitID, ref nScheduleID);
        }

        /// <summary>
        /// 插入手术预约（病人ID、就诊次、预约号必填）
        /// </summary>
        public int InsertOperationSchedule(IHDOperationApply clsOperationApply)
        {
            // The object is checked before its fields because the following lines read fields of
            // clsOperationApply.
            m_clsValidate.CheckRequired(clsOperationApply, "clsOperationApply");
            m_clsValidate.CheckRequired(clsOperationApply.strPatientID, "strPatientID");
            // The int fields go through the same CheckRequired call as the strings; which int
            // values fail is decided by CheckRequired, not here.
            m_clsValidate.CheckRequired(clsOperationApply.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsOperationApply.nScheduleID, "nScheduleID");
            return m_clsDAO.InsertOperationSchedule(clsOperationApply);
        }

        /// <summary>
        /// 删除一个手术预约（病人ID必填），返回删除的行数
        /// </summary>
        public int DeleteOperationSchedule(string strPatientID, int nVisitID, int nScheduleID)
        {
            // Only the patient id is checked; a visit or schedule number that matches no row
            // leaves the table unchanged, and the DAO's result is passed back.
            m_clsValidate.CheckRequired(strPatientID, "strPID");
            return m_clsDAO.DeleteOperationSchedule(strPatientID, nVisitID, nScheduleID);
        }

        /// <summary>
        /// 一次住院的手术预约个数（病人ID必填），放入 nCount 并返回
        /// </summary>
        public int GetOperationScheduleCount(string strPatientID, int nVisitID, ref int nCount)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientId");
            // 0 means the visit has no schedules.
            nCount = m_clsDAO.GetOperationScheduleCount(strPatientID, nVisitID);
            return nCount;
        }

        /// <summary>
        /// 给定手术中已预约者的状态，放入 clsList，返回找到的个数
        /// </summary>
        public int GetOperationScheduleResultStatusList(IHDOperationOperIdInfoList clsListOperId, ref IHDOperationResultStatusInfoList clsList)
        {
            // Both lists are checked because the DAO reads the first and then clears and fills the
            // second.
            m_clsValidate.CheckRequired(clsListOperId, "clsListOperationOperId");
            m_clsValidate.CheckRequired(clsList, "clsListOperationResultStatusInfo");
            return m_clsDAO.GetOperationScheduleResultStatusList(clsListOperId, ref clsList);
        }
    }
}
