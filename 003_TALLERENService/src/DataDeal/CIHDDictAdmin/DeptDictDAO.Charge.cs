using System.Collections;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DeptDictDAO
    {
        /// <summary>
        /// 按科室名称取科室代码
        /// </summary>
        public int GetDeptCodeByDeptName(string strDeptName, ref string strDeptCode)
        {
            IList list = Sql("SELECT dept_code FROM dept_dict WHERE dept_name = :dept_name ORDER BY dept_code").SetParam("dept_name", strDeptName).List();
            if (list.Count > 0)
            {
                strDeptCode = (string)list[0];
            }
            return list.Count;
        }
    }
}
