/*
 * Checks only that the output list is supplied, then hands every filter unchanged to
 * IHDPatAdtLogDiagListDAO.
 */
using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDPatAdtLogDiagListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDPatAdtLogDiagListRules : RulesBase<IHDPatAdtLogDiagListDAO, IHDPatAdtLogDiagListValidate>
    {
        public IHDPatAdtLogDiagListRules(IHDPatAdtLogDiagListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 时间段内带诊断的 ADT 日志
        /// </summary>
        public int GetPatDiagAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd,
            ref IHDPatAdtLogDiagList clsListPatAdtLogDiag)
        {
            // Ward, department, action list and both dates are passed on unchecked, so an empty or
            // reversed range reaches the query exactly as given.
            m_clsValidate.CheckRequired(clsListPatAdtLogDiag, "clsListPatAdtLogDiag");
            return m_clsDAO.GetPatDiagAdtLog(strWardCode, strDeptCode, eListAction, dtStart, dtEnd, ref clsListPatAdtLogDiag);
        }
    }
}
