/*
 * Reads the whole dept_dict table sorted by department code. SELECT * passes every column on, and
 * mapping each row is left to IHDDeptInfoDAO.ReadDept from the CIHDDictAdmin namespace.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// DeptDictDAO：数据访问
    /// </summary>
    public class DeptDictDAO : DAOBase
    {
        public DeptDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 全部科室（电子病历库科室表）
        /// </summary>
        public int GetEHRDeptList(ref IHDDeptInfoList clsListDeptInfo)
        {
            return Fill(clsListDeptInfo, Sql("SELECT * FROM dept_dict ORDER BY dept_code"), DataDeal.CIHDDictAdmin.IHDDeptInfoDAO.ReadDept);
        }
    }
}
