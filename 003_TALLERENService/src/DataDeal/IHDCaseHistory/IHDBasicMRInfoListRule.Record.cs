using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class IHDBasicMRInfoListRule
    {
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
