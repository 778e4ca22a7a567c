namespace DataDeal.IHDInpNursingCare
{
    public partial class CarePerformDeptDictRules
    {
        /// <summary>
        /// 是否护理执行科室，科室代码必填
        /// </summary>
        public int ExistCareDept(string strDeptCode, ref int nResult)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            return m_clsDAO.ExistCareDept(strDeptCode, ref nResult);
        }
    }
}
