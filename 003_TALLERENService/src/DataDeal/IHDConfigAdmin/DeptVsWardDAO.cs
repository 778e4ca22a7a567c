/*
 * Looks up department-to-ward pairs in dept_vs_ward in either direction.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// DeptVsWardDAO：数据访问
    /// </summary>
    public class DeptVsWardDAO : DAOBase
    {
        public DeptVsWardDAO(ISession session) : base(session) { }

        /// <summary>
        /// 科室所在的病区（第一个）
        /// </summary>
        public int GetWardCodeByDeptCode(string strDeptCode, ref string strWardCode)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            int nCount = Fill(list, Sql("SELECT ward_code FROM dept_vs_ward WHERE dept_code = :dept_code ORDER BY ward_code").SetParam("dept_code", strDeptCode), clsRow => ReadString(clsRow, "ward_code"));
            // All matching ward codes are collected in sort order and the first is kept. A
            // department on wards W02 and W01 returns 2, with strWardCode set to W01. With no
            // match, strWardCode is left as passed in.
            if (nCount > 0)
            {
                strWardCode = list[0];
            }
            return nCount;
        }

        /// <summary>
        /// 病区对应的科室代码
        /// </summary>
        public int GetDeptCodeByWardCode(string strWardCode, ref IHDStrGroupCodeList strListDeptCode)
        {
            // Each row becomes one department code string in the caller's list, in sorted order.
            return Fill(strListDeptCode, Sql("SELECT dept_code FROM dept_vs_ward WHERE ward_code = :ward_code ORDER BY dept_code").SetParam("ward_code", strWardCode), clsRow => ReadString(clsRow, "dept_code"));
        }
    }
}
