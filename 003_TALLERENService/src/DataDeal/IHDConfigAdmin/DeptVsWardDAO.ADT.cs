using System.Collections;

namespace DataDeal.IHDConfigAdmin
{
    public partial class DeptVsWardDAO
    {
        /// <summary>
        /// 科室对应的病区
        /// </summary>
        public int GetWardCodeByDeptCode(string strDeptCode, ref string strWardCode)
        {
            IList list = Sql("SELECT ward_code FROM dept_vs_ward WHERE dept_code = :dept_code ORDER BY ward_code").P("dept_code", strDeptCode).List();
            if (list.Count > 0)
            {
                strWardCode = (string)list[0];
            }
            return list.Count;
        }
    }
}
