/*
 * Reads and replaces a user's memberships in the staff groups of one group class. SelectGroups is
 * the query shared by both readers, and ReadGroup turns each of its rows into a group item.
 * GetUserGroupDeptInfo hangs all the groups under the user's own department, while GetDeptInfoList
 * splits them by each group's department. SaveStaffGroupList finds the user's emp_no and swaps
 * that class's rows in staff_vs_group.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDGroupDeptDAO：数据访问
    /// </summary>
    public class IHDGroupDeptDAO : DAOBase
    {
        public IHDGroupDeptDAO(ISession session) : base(session) { }

        /// <summary>
        /// 用户（员工登录名）所在科室，及其在该组类下所属的组（组名和病区取自组字典）
        /// </summary>
        public int GetUserGroupDeptInfo(string strUserName, string strGroupClass, ref IHDGroupDeptInfo clsGroupDeptInfo)
        {
            // The LEFT JOIN keeps the staff row when its dept_code has no dept_dict entry;
            // dept_name is then null.
            IList<IDictionary> listRow = Select(Sql("SELECT s.dept_code, d.dept_name FROM staff_dict s LEFT JOIN dept_dict d ON d.dept_code = s.dept_code WHERE s.user_name = :user_name")
                .SetParam("user_name", strUserName));
            // Only the first staff row is used. For an unknown user, the passed-in object is left
            // as it was.
            if (listRow.Count > 0)
            {
                clsGroupDeptInfo = new IHDGroupDeptInfo();
                clsGroupDeptInfo.strDeptCode = ReadString(listRow[0], "dept_code");
                clsGroupDeptInfo.strDeptName = ReadString(listRow[0], "dept_name");
                clsGroupDeptInfo.clsListGroupInfo = new IHDGroupInfoList();
                foreach (IDictionary clsRow in SelectGroups(strUserName, strGroupClass))
                {
                    clsGroupDeptInfo.clsListGroupInfo.Add(ReadGroup(clsRow));
                }
            }
            // This counts staff rows, not groups, so a user with no groups in the class still
            // returns 1 with an empty group list.
            return listRow.Count;
        }

        /// <summary>
        /// 用户在该组类下所属的组，按组字典中组所在的科室分项
        /// </summary>
        public int GetDeptInfoList(string strUserName, string strGroupClass, ref IHDGroupDeptInfoList clsListGroupDeptInfo)
        {
            int nCount = 0;
            clsListGroupDeptInfo.Clear();
            IHDGroupDeptInfo clsLast = null;
            foreach (IDictionary clsRow in SelectGroups(strUserName, strGroupClass))
            {
                // A new department entry starts whenever dept_code differs from the previous
                // row's. This gives one entry per department only because SelectGroups orders by
                // sg.dept_code. For example, rows (D1,G1), (D1,G2), (D2,G3) give D1 with G1 and
                // G2, then D2 with G3, and 2 is returned.
                if (clsLast == null || clsLast.strDeptCode != ReadString(clsRow, "dept_code"))
                {
                    clsLast = new IHDGroupDeptInfo();
                    clsLast.strDeptCode = ReadString(clsRow, "dept_code");
                    clsLast.strDeptName = ReadString(clsRow, "dept_name");
                    clsLast.clsListGroupInfo = new IHDGroupInfoList();
                    clsListGroupDeptInfo.Add(clsLast);
                    nCount++;
                }
                clsLast.clsListGroupInfo.Add(ReadGroup(clsRow));
            }
            return nCount;
        }

        /// <summary>
        /// 把 strDBUser（员工登录名）在该组类下所属的组换成 lstGroupDeptCode，返回删除与插入的行数之和
        /// </summary>
        public int SaveStaffGroupList(string strDBUser, string strGroupClass, List<string> lstGroupDeptCode)
        {
            object objEmpNo = Scalar(Sql("SELECT emp_no FROM staff_dict WHERE user_name = :user_name").SetParam("user_name", strDBUser));
            if (objEmpNo == null)
            {
                return 0;
            }
            string strEmpNo = (string)objEmpNo;
            // Deleting first makes the list replace the class's memberships rather than add to
            // them; an empty list just removes them all.
            int nCount = Execute(Sql("DELETE FROM staff_vs_group WHERE emp_no = :emp_no AND group_class = :group_class").SetParam("emp_no", strEmpNo).SetParam("group_class", strGroupClass));
            foreach (string strGroupCode in lstGroupDeptCode)
            {
                nCount += Execute(Sql("INSERT INTO staff_vs_group (group_class, group_code, emp_no) VALUES (:group_class, :group_code, :emp_no)")
                    .SetParam("group_class", strGroupClass).SetParam("group_code", strGroupCode).SetParam("emp_no", strEmpNo));
            }
            // Returns deleted plus inserted rows, so 3 old memberships replaced by 2 codes returns
            // 5.
            return nCount;
        }

        private IList<IDictionary> SelectGroups(string strUserName, string strGroupClass)
        {
            // The LEFT JOINs keep a membership whose group is missing from staff_group_dict, with
            // a null name, department and ward. dept_dict is joined twice: as gd for the group's
            // department and as wd for its ward.
            return Select(Sql("SELECT g.group_code, sg.group_name, sg.dept_code, gd.dept_name, sg.ward_code, wd.dept_name AS ward_name FROM staff_vs_group g"
                + " JOIN staff_dict s ON s.emp_no = g.emp_no LEFT JOIN staff_group_dict sg ON sg.group_class = g.group_class AND sg.group_code = g.group_code"
                + " LEFT JOIN dept_dict gd ON gd.dept_code = sg.dept_code LEFT JOIN dept_dict wd ON wd.dept_code = sg.ward_code"
                + " WHERE s.user_name = :user_name AND g.group_class = :group_class ORDER BY sg.dept_code, g.group_code")
                .SetParam("user_name", strUserName).SetParam("group_class", strGroupClass));
        }

        /// <summary>
        /// 组行（组代码、组名与病区）
        /// </summary>
        internal static IHDGroupInfo ReadGroup(IDictionary clsRow)
        {
            IHDGroupInfo cls = new IHDGroupInfo();
            cls.strGroupCode = ReadString(clsRow, "group_code");
            cls.strGroupName = ReadString(clsRow, "group_name");
            cls.strWardCode = ReadString(clsRow, "ward_code");
            cls.strWardName = ReadString(clsRow, "ward_name");
            return cls;
        }
    }
}
