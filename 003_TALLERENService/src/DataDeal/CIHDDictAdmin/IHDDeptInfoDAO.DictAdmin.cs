using System.Collections;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IHDDeptInfoDAO
    {
        /// <summary>
        /// 科室与病区对照，按科室、病区排序
        /// </summary>
        public int GetDeptVsWardList(ref IHDDeptVsWardList clsListDeptVsWard)
        {
            return Fill(clsListDeptVsWard, Sql("SELECT v.dept_code, d.dept_name, v.ward_code, w.dept_name AS ward_name FROM dept_vs_ward v"
                + " LEFT JOIN dept_dict d ON d.dept_code = v.dept_code LEFT JOIN dept_dict w ON w.dept_code = v.ward_code ORDER BY v.dept_code, v.ward_code"), clsRow =>
            {
                IHDDeptVsWard cls = new IHDDeptVsWard();
                cls.DeptCode = ReadString(clsRow, "dept_code");
                cls.DeptName = ReadString(clsRow, "dept_name");
                cls.WardCode = ReadString(clsRow, "ward_code");
                cls.WardName = ReadString(clsRow, "ward_name");
                return cls;
            });
        }

        /// <summary>
        /// 某类工作组所在的科室及各科室的组，按科室、组排序
        /// </summary>
        public int GetStaffGroupDeptList(string strGroupClass, ref IHDGroupDeptInfoList clsGroupDeptInfoList)
        {
            clsGroupDeptInfoList.Clear();
            IList<IDictionary> listRow = Select(Sql("SELECT g.dept_code, d.dept_name, g.group_code, g.group_name, g.ward_code, w.dept_name AS ward_name FROM staff_group_dict g"
                + " LEFT JOIN dept_dict d ON d.dept_code = g.dept_code LEFT JOIN dept_dict w ON w.dept_code = g.ward_code"
                + " WHERE g.group_class = :group_class ORDER BY g.dept_code, g.group_code").SetParam("group_class", strGroupClass));
            foreach (IDictionary clsRow in listRow)
            {
                string strDeptCode = ReadString(clsRow, "dept_code");
                IHDGroupDeptInfo clsDept = clsGroupDeptInfoList.Find(clsGroupDept => clsGroupDept.strDeptCode == strDeptCode);
                if (clsDept == null)
                {
                    clsDept = new IHDGroupDeptInfo();
                    clsDept.strDeptCode = strDeptCode;
                    clsDept.strDeptName = ReadString(clsRow, "dept_name");
                    clsDept.clsListGroupInfo = new IHDGroupInfoList();
                    clsGroupDeptInfoList.Add(clsDept);
                }
                clsDept.clsListGroupInfo.Add(DataDeal.IHDConfigAdmin.IHDGroupDeptDAO.ReadGroup(clsRow));
            }
            return listRow.Count;
        }
    }
}
