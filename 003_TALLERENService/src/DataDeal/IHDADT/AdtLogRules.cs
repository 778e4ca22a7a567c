/*
 * Entry point for ADT log operations. Each method checks its required arguments with the validator
 * and then passes the call to AdtLogDAO, returning its count or day total. The GetPatAdtLog
 * overloads all use the DAO's single filtered query and fill with null whichever filters they do
 * not use.
 */
using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// AdtLogRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class AdtLogRules : RulesBase<AdtLogDAO, AdtLogValidate>
    {
        public AdtLogRules(AdtLogDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 记一条 ADT 日志，病人ID、住院次、时间与动作必填
        /// </summary>
        public int InsertPatAdtLog(IHDPatAdtLog clsPatAdtLog)
        {
            // The object is checked before any of its fields are read, since the following lines
            // dereference it.
            m_clsValidate.CheckRequired(clsPatAdtLog, "clsPatAdtLog");
            m_clsValidate.CheckRequired(clsPatAdtLog.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatAdtLog.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsPatAdtLog.dtLogDateTime, "dtLogDateTime");
            // Patient, visit, time and action are required, while ward and department may be null
            // and are stored as NULL.
            m_clsValidate.CheckRequired(clsPatAdtLog.eAction, "eAction");
            return m_clsDAO.InsertPatAdtLog(clsPatAdtLog);
        }

        /// <summary>
        /// 病人本次住院动作在列表中的最近一条日志
        /// </summary>
        public int SearchPatAdtLog(string strPatientID, int nVisitID, IHDEnumPatStatusChgList eListAction, ref IHDPatAdtLog clsPatAdtLog)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // The action list must be given. nVisitID is passed on without a check.
            m_clsValidate.CheckRequired(eListAction, "eListAction");
            return m_clsDAO.SearchPatAdtLog(strPatientID, nVisitID, eListAction, ref clsPatAdtLog);
        }

        /// <summary>
        /// 删一条 ADT 日志
        /// </summary>
        public int DeletePatAdtLog(IHDPatAdtLog clsPatAdtLog)
        {
            m_clsValidate.CheckRequired(clsPatAdtLog, "clsPatAdtLog");
            // Only the patient ID is checked here, yet the DAO also matches visit, exact time and
            // action. Those should be filled too, or no row will match.
            m_clsValidate.CheckRequired(clsPatAdtLog.strPatientID, "strPatientID");
            return m_clsDAO.DeletePatAdtLog(clsPatAdtLog);
        }

        /// <summary>
        /// 病人本次住院的 ADT 日志
        /// </summary>
        public int GetPatAdtLog(string strPatientID, int nVisitID, IHDEnumPatStatusChgList eListAction, ref IHDPatAdtLogList clsListPatAdtLog)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsListPatAdtLog, "clsListPatAdtLog");
            // Ward, department and both time bounds are null, so the DAO applies no limits beyond
            // patient, visit and actions.
            return m_clsDAO.GetPatAdtLog(strPatientID, nVisitID, null, null, eListAction, null, null, ref clsListPatAdtLog);
        }

        /// <summary>
        /// 病人本次住院时间段内的 ADT 日志
        /// </summary>
        public int GetPatAdtLog(string strPatientID, int nVisitID, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogList clsListPatAdtLog)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsListPatAdtLog, "clsListPatAdtLog");
            // Both time bounds are passed, so the DAO applies them inclusively.
            return m_clsDAO.GetPatAdtLog(strPatientID, nVisitID, null, null, eListAction, dtStart, dtEnd, ref clsListPatAdtLog);
        }

        /// <summary>
        /// 病区/科室时间段内的 ADT 日志
        /// </summary>
        public int GetPatAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogList clsListPatAdtLog)
        {
            m_clsValidate.CheckRequired(clsListPatAdtLog, "clsListPatAdtLog");
            // Patient and visit are null, so logs of every patient in the window are returned. A
            // null ward or department also drops that filter.
            return m_clsDAO.GetPatAdtLog(null, null, strWardCode, strDeptCode, eListAction, dtStart, dtEnd, ref clsListPatAdtLog);
        }

        /// <summary>
        /// 病区/科室时间段内仍在院病人的 ADT 日志
        /// </summary>
        public int SearchInAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogDiagList clsListPatAdtLog)
        {
            m_clsValidate.CheckRequired(clsListPatAdtLog, "clsListPatAdtLog");
            // No time check is needed here, because the DAO's ward query always applies the window
            // given.
            return m_clsDAO.SearchInAdtLog(strWardCode, strDeptCode, eListAction, dtStart, dtEnd, ref clsListPatAdtLog);
        }

        /// <summary>
        /// 两种动作的日志条数
        /// </summary>
        public int GetPatAdtLogCount(string strPatientID, int nVisitID, string strAction1, string strAction2)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // The action strings are not checked here. The DAO uses only their first characters.
            return m_clsDAO.GetPatAdtLogCount(strPatientID, nVisitID, strAction1, strAction2);
        }

        /// <summary>
        /// 奇数条日志时前面成对部分的天数
        /// </summary>
        public int GetPatAdtLogOddCount(string strPatientID, int nVisitID, int nCount, string strAction1, string strAction2)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // nCount is passed through unchanged. A value of 1 or less makes the DAO return 0.
            return m_clsDAO.GetPatAdtLogOddCount(strPatientID, nVisitID, nCount, strAction1, strAction2);
        }

        /// <summary>
        /// 偶数条日志成对的天数
        /// </summary>
        public int GetPatAdtLogEvenCount(string strPatientID, int nVisitID, string strAction1, string strAction2)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // All logs of the two actions are paired in time order. An odd last one adds nothing.
            return m_clsDAO.GetPatAdtLogEvenCount(strPatientID, nVisitID, strAction1, strAction2);
        }

        /// <summary>
        /// 最后一次开始到结束的天数
        /// </summary>
        public int GetPatAdtLogLastCount(string strPatientID, int nVisitID, string strActionStart, string strActionFinish)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // If the start action has no log, the DAO returns 0. Without a finish log, the count
            // runs to the database's current date.
            return m_clsDAO.GetPatAdtLogLastCount(strPatientID, nVisitID, strActionStart, strActionFinish);
        }
    }
}
