using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class IHDPatAdtLogDiagListRules
    {
        /// <summary>
        /// 时间段内带诊断的 ADT 日志
        /// </summary>
        public int GetPatDiagAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd,
            ref IHDPatAdtLogDiagList clsListPatAdtLogDiag)
        {
            m_clsValidate.CheckRequired(clsListPatAdtLogDiag, "clsListPatAdtLogDiag");
            return m_clsDAO.GetPatDiagAdtLog(strWardCode, strDeptCode, eListAction, dtStart, dtEnd, ref clsListPatAdtLogDiag);
        }
    }
}
