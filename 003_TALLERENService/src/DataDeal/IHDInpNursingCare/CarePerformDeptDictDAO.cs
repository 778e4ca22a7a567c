/*
 * Counts the rows of care_perform_dept_dict that carry a given department code, and gives that
 * same count both through nResult and as the return value.
 */
using NHibernate;

namespace DataDeal.IHDInpNursingCare
{
    /// <summary>
    /// CarePerformDeptDictDAO：数据访问
    /// </summary>
    public class CarePerformDeptDictDAO : DAOBase
    {
        public CarePerformDeptDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 科室在护理执行科室字典中的条数
        /// </summary>
        public int ExistCareDept(string strDeptCode, ref int nResult)
        {
            // Convert.ToInt32 is used so that a 64-bit count from the database is accepted.
            nResult = System.Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM care_perform_dept_dict WHERE dept_code = :dept_code").SetParam("dept_code", strDeptCode)));
            return nResult;
        }
    }
}
