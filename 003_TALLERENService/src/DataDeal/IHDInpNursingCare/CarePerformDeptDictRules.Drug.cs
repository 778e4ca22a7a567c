namespace DataDeal.IHDInpNursingCare
{
    public partial class CarePerformDeptDictRules
    {
        /// <summary>
        /// 是否护理执行科室
        /// </summary>
        public int ExistCareDept(string strDeptCode, ref int nResult)
        {
            return m_clsDAO.ExistCareDept(strDeptCode, ref nResult);
        }
    }
}
