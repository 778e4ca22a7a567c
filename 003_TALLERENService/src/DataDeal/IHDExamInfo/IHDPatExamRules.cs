/*
 * Checks query arguments for patient exam lookups and passes them to IHDPatExamDAO, returning
 * whatever count the DAO reports. Each public method first runs its CheckRequired calls through
 * the inherited validator and then calls the matching DAO method. The caller's result list object
 * is passed along for the DAO to work on. GetFZPatExamMasterList reuses GetPatExamMasterList, and
 * FetchNewExamNo forwards its ref string without any check.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDPatExamRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDPatExamRules : RulesBase<IHDPatExamDAO, IHDPatExamValidate>
    {
        /// <summary>
        /// Hands the DAO to RulesBase; the m_clsDAO and m_clsValidate members used below are
        /// inherited from it, not declared here.
        /// </summary>
        public IHDPatExamRules(IHDPatExamDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检查申请单查询
        /// </summary>
        public int QueryExamOrder(LANNEVELExamOrderQry clsExamOrderQry, ref IHDExamOrderList clsListExamOrder)
        {
            m_clsValidate.CheckRequired(clsExamOrderQry, "clsExamOrderQry");
            return m_clsDAO.QueryExamOrder(clsExamOrderQry, clsListExamOrder);
        }

        /// <summary>
        /// 检查预约查询
        /// </summary>
        public int QueryExamAppoint(LANNEVELExamAppointQry clsExamAppointQry, ref IHDExamAppointList clsListExamAppoint)
        {
            m_clsValidate.CheckRequired(clsExamAppointQry, "clsExamAppointQry");
            return m_clsDAO.QueryExamAppoint(clsExamAppointQry, clsListExamAppoint);
        }

        /// <summary>
        /// 病人的检查记录，病人ID必填
        /// </summary>
        public int GetPatExamMasterList(IHDPatExamQry clsPatExamQry, ref IHDPatExamList clsListPatExam)
        {
            m_clsValidate.CheckRequired(clsPatExamQry, "clsPatExamQry");
            // Comes after the object check because reading strPatID from a null query throws a
            // NullReferenceException before CheckRequired is even entered.
            m_clsValidate.CheckRequired(clsPatExamQry.strPatID, "clsPatExamQry.strPatID");
            return m_clsDAO.GetPatExamMasterList(clsPatExamQry, clsListPatExam);
        }

        /// <summary>
        /// 病人的检查记录（同 GetPatExamMasterList），病人ID必填
        /// </summary>
        public int GetFZPatExamMasterList(IHDPatExamQry clsPatExamQry, ref IHDPatExamList clsListPatExam)
        {
            // Delegates with the same ref, so both the query check and the strPatID check apply
            // here too.
            return GetPatExamMasterList(clsPatExamQry, ref clsListPatExam);
        }

        /// <summary>
        /// 检查的影像数据路径，检查号必填
        /// </summary>
        public int GetImagePathList(string strExamNo, string strReportFlagName, string strReportFlagValue, ref IHDExamMasterItemDataList clsListExamItemData)
        {
            m_clsValidate.CheckRequired(strExamNo, "strExamNo");
            // The list object is handed on as it is, and the DAO's count is returned unchanged.
            return m_clsDAO.GetImagePathList(strExamNo, strReportFlagValue, clsListExamItemData);
        }

        /// <summary>
        /// 新的检查号
        /// </summary>
        public int FetchNewExamNo(ref string strExamNo)
        {
            // No check runs here; the ref string goes straight to the DAO so that it can write the
            // new exam number into the caller's variable.
            return m_clsDAO.FetchNewExamNo(ref strExamNo);
        }
    }
}
