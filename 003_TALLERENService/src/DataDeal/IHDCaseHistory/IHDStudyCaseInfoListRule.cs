/*
 * Rule wrapper over IHDStudyCaseInfoListDAO that checks the doctor and the output list. The status
 * string is not checked here, so a null or empty status reaches the DAO and means no status
 * filter.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDStudyCaseInfoListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDStudyCaseInfoListRule : RulesBase<IHDStudyCaseInfoListDAO, IHDStudyCaseInfoListValidater>
    {
        public IHDStudyCaseInfoListRule(IHDStudyCaseInfoListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 医生申请在线的病案（状态给出时按其过滤，取其首字符的在线状态），医生必填；返回条数
        /// </summary>
        public int GetAllStudyCaseInfo(string strDoctorID, string strStatus, ref IHDStudyCaseInfoList clsListStudyCaseInfo)
        {
            m_clsValidate.CheckRequired(strDoctorID, "strDoctorID");
            m_clsValidate.CheckRequired(clsListStudyCaseInfo, "clsLisStudyCaseInfo");
            return m_clsDAO.GetAllStudyCaseInfo(strDoctorID, strStatus, ref clsListStudyCaseInfo);
        }
    }
}
