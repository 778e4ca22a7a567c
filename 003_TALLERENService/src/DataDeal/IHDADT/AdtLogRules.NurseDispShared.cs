using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class AdtLogRules
    {
        /// <summary>
        /// 病人本次住院的 ADT 日志
        /// </summary>
        public int GetPatAdtLog(string strPatientID, int nVisitID, IHDEnumPatStatusChgList eListAction, ref IHDPatAdtLogList clsListPatAdtLog)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsListPatAdtLog, "clsListPatAdtLog");
            return m_clsDAO.GetPatAdtLog(strPatientID, nVisitID, null, null, eListAction, null, null, ref clsListPatAdtLog);
        }

        /// <summary>
        /// 病区/科室时间段内的 ADT 日志
        /// </summary>
        public int GetPatAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogList clsListPatAdtLog)
        {
            m_clsValidate.CheckRequired(clsListPatAdtLog, "clsListPatAdtLog");
            return m_clsDAO.GetPatAdtLog(null, null, strWardCode, strDeptCode, eListAction, dtStart, dtEnd, ref clsListPatAdtLog);
        }
    }
}
