using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin.BillRules
{
    public partial class DeptVsWardRules
    {
        /// <summary>
        /// 科室所在的病区，科室必填
        /// </summary>
        public int GetWardCodeByDeptCode(string strDeptCode, ref string strWardCode)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            return m_clsDAO.GetWardCodeByDeptCode(strDeptCode, ref strWardCode);
        }

        /// <summary>
        /// 病区对应的科室，病区必填
        /// </summary>
        public int GetDeptCodeByWardCode(string strWardCode, ref IHDStrGroupCodeList strListDeptCode)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(strListDeptCode, "strListDeptCode");
            return m_clsDAO.GetDeptCodeByWardCode(strWardCode, ref strListDeptCode);
        }
    }
}
