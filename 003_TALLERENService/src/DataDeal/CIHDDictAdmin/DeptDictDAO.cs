/*
 * Two department lookups on dept_dict: one maps a name to a code, the other returns departments
 * that meet whichever optional conditions are set. Row mapping for the search comes from
 * IHDDeptInfoDAO.ReadDept.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DeptDictDAO：数据访问
    /// </summary>
    public class DeptDictDAO : DAOBase
    {
        public DeptDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 按科室名称取科室代码
        /// </summary>
        public int GetDeptCodeByDeptName(string strDeptName, ref string strDeptCode)
        {
            // Rows sort by dept_code, so when names repeat the lowest code wins. For example,
            // codes 0102 and 0101 give 0101 and a return of 2. With no row, strDeptCode is left
            // untouched.
            IList list = Sql("SELECT dept_code FROM dept_dict WHERE dept_name = :dept_name ORDER BY dept_code").SetParam("dept_name", strDeptName).List();
            if (list.Count > 0)
            {
                strDeptCode = (string)list[0];
            }
            return list.Count;
        }

        /// <summary>
        /// 按条件查科室，条件中为空的项不限
        /// </summary>
        public int SearchDeptList(IHDDeptInfoQry clsDeptInfoQry, ref IHDDeptInfoList clsListDeptInfo)
        {
            // Each condition has the form ":x IS NULL OR column = :x", so a null field in the
            // query object switches that condition off.
            return Fill(clsListDeptInfo, Sql("SELECT dept_code, dept_name, dept_alias, clinic_attr, outp_or_inp, internal_or_sergery, input_code FROM dept_dict"
                + " WHERE (:dept_code IS NULL OR dept_code = :dept_code) AND (:ios IS NULL OR internal_or_sergery = :ios)"
                + " AND (:attr IS NULL OR clinic_attr = :attr) AND (:outp IS NULL OR outp_or_inp = :outp) ORDER BY dept_code")
                .SetParam("dept_code", clsDeptInfoQry.strDeptCode).SetParam("ios", clsDeptInfoQry.nInteralOrSergery)
                .SetParam("attr", clsDeptInfoQry.eDeptClinicAttr).SetParam("outp", clsDeptInfoQry.eDeptOutpOrInp), IHDDeptInfoDAO.ReadDept);
        }
    }
}
