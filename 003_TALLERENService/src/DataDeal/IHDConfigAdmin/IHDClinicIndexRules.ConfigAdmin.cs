using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class IHDClinicIndexRules
    {
        /// <summary>
        /// 科室的门诊号，科室必填
        /// </summary>
        public int GetClinicIndexInfo(string strDeptCode, ref IHDClinicIndexList clsListClinicIndexInfo)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsListClinicIndexInfo, "clsListClinicIndexInfo");
            return m_clsDAO.GetClinicIndexInfo(strDeptCode, ref clsListClinicIndexInfo);
        }
    }
}
