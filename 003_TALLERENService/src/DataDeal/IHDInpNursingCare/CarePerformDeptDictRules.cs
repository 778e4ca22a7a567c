/*
 * Forwards the care-department check to CarePerformDeptDictDAO with no parameter check; a count
 * above 0 in nResult means the code is listed.
 */
namespace DataDeal.IHDInpNursingCare
{
    /// <summary>
    /// CarePerformDeptDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class CarePerformDeptDictRules : RulesBase<CarePerformDeptDictDAO, CarePerformDeptDictValidate>
    {
        public CarePerformDeptDictRules(CarePerformDeptDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 是否护理执行科室
        /// </summary>
        public int ExistCareDept(string strDeptCode, ref int nResult)
        {
            return m_clsDAO.ExistCareDept(strDeptCode, ref nResult);
        }
    }
}
