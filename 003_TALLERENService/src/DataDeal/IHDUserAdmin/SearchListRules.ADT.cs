using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    public partial class SearchListRules
    {
        /// <summary>
        /// 待入科的新入院病人
        /// </summary>
        public int SearchAdmitingPatList(IHDADTPatQry clsADTPatQry, ref IHDADTPatList clsListADTPat)
        {
            m_clsValidate.CheckRequired(clsADTPatQry, "clsADTPatQry");
            m_clsValidate.CheckRequired(clsListADTPat, "clsListADTPat");
            return m_clsDAO.SearchADTPatList(clsADTPatQry, false, ref clsListADTPat);
        }

        /// <summary>
        /// 转科中的病人
        /// </summary>
        public int SearchTransferingPatList(IHDADTPatQry clsADTPatQry, ref IHDADTPatList clsListADTPat)
        {
            m_clsValidate.CheckRequired(clsADTPatQry, "clsADTPatQry");
            m_clsValidate.CheckRequired(clsListADTPat, "clsListADTPat");
            return m_clsDAO.SearchADTPatList(clsADTPatQry, true, ref clsListADTPat);
        }

        /// <summary>
        /// 最近一次入科以后的医嘱条数（nCount &gt; 0 不能撤销入科）
        /// </summary>
        public int IsCanCancelTransOrder(string strPatientID, int nVisitID, ref int nCount)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            nCount = m_clsDAO.CountSinceLastTransIn(strPatientID, nVisitID, false);
            return nCount;
        }

        /// <summary>
        /// 最近一次入科以后的计费条数（nCount &gt; 0 不能撤销入科）
        /// </summary>
        public int IsCanCancelTransBill(string strPatientID, int nVisitID, ref int nCount)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            nCount = m_clsDAO.CountSinceLastTransIn(strPatientID, nVisitID, true);
            return nCount;
        }

        /// <summary>
        /// 某性别病人的 ADT 日志条数（nCount），返回同值
        /// </summary>
        public int GetPatAdtLog(string strWardCode, string strDeptCode, string strSex, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref int nCount)
        {
            nCount = m_clsDAO.GetPatAdtLogCount(strWardCode, strDeptCode, strSex, eListAction, dtStart, dtEnd);
            return nCount;
        }

        /// <summary>
        /// 时间段内的 ADT 日志与在院信息
        /// </summary>
        public int GetPatAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogDiagList clsListPatAdtLogDiag)
        {
            m_clsValidate.CheckRequired(clsListPatAdtLogDiag, "clsListPatAdtLogDiag");
            return m_clsDAO.GetPatAdtLog(strWardCode, strDeptCode, eListAction, dtStart, dtEnd, ref clsListPatAdtLogDiag);
        }
    }
}
