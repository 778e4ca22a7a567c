namespace DataDeal.CIHDDictAdmin
{
    public partial class DeptDictRules
    {
        /// <summary>
        /// 按科室名称取科室代码，名称必填
        /// </summary>
        public int GetDeptCodeByDeptName(string strDeptName, ref string strDeptCode)
        {
            m_clsValidate.CheckRequired(strDeptName, "strDeptName");
            return m_clsDAO.GetDeptCodeByDeptName(strDeptName, ref strDeptCode);
        }
    }
}
