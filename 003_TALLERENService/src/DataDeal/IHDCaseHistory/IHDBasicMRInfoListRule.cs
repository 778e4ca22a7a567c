/*
 * Rule wrapper that requires only the output list and passes the department list and doctor
 * unchecked to IHDBasicMRInfoListDAO. The DAO treats a null or empty department list, and a null
 * doctor, as no restriction.
 */
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDBasicMRInfoListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDBasicMRInfoListRule : RulesBase<IHDBasicMRInfoListDAO, IHDBasicMRInfoListValidater>
    {
        public IHDBasicMRInfoListRule(IHDBasicMRInfoListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 出院病人病案（按出院科室列表、经治医生），返回条数
        /// </summary>
        public int GetOutPatient(List<string> strListDeptCode, string strDoctor, ref IHDBasicMRInfoList clsListBasicMRInfo)
        {
            m_clsValidate.CheckRequired(clsListBasicMRInfo, "clsListBasicMRInfo");
            return m_clsDAO.GetOutPatient(strListDeptCode, strDoctor, ref clsListBasicMRInfo);
        }
    }
}
