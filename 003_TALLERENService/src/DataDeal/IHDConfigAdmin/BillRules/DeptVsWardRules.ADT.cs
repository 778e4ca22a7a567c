namespace DataDeal.IHDConfigAdmin.BillRules
{
    public partial class DeptVsWardRules
    {
        /// <summary>
        /// 科室对应的病区，科室必填
        /// </summary>
        public int GetWardCodeByDeptCode(string strDeptCode, ref string strWardCode)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            return m_clsDAO.GetWardCodeByDeptCode(strDeptCode, ref strWardCode);
        }
    }
}
