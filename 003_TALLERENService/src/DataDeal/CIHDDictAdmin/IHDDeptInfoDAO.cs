/*
 * Lists departments found through link tables: exam classes, lab sheets, operating rooms or one
 * ward. It also lists department-ward pairs and, for one group class, departments with their staff
 * groups. Department queries share DEPT_COLUMNS and map rows with ReadDept, so the select list and
 * the mapper must stay in step; DISTINCT folds departments repeated by a join back into one row.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDDeptInfoDAO：数据访问
    /// </summary>
    public class IHDDeptInfoDAO : DAOBase
    {
        public IHDDeptInfoDAO(ISession session) : base(session) { }

        /// <summary>
        /// Every query using this list must alias dept_dict as d, and ReadDept reads the same seven
        /// columns without the prefix.
        /// </summary>
        internal const string DEPT_COLUMNS = "d.dept_code, d.dept_name, d.dept_alias, d.clinic_attr, d.outp_or_inp, d.internal_or_sergery, d.input_code";

        /// <summary>
        /// 做该检查类别（及子类）的科室
        /// </summary>
        public int GetExamDeptList(IHDDeptQry clsDeptQry, ref IHDDeptInfoList clsListDeptInfo)
        {
            // WHERE 1 = 1 lets each optional filter below be appended with AND, whether or not the
            // other filter is present.
            StringBuilder sb = new StringBuilder("SELECT DISTINCT " + DEPT_COLUMNS + " FROM dept_dict d JOIN exam_class_vs_dept e ON e.dept_code = d.dept_code WHERE 1 = 1");
            // A null field means no filter on that field; with both null, every department that
            // has any exam_class_vs_dept row is returned.
            if (clsDeptQry.strExamClass != null)
            {
                sb.Append(" AND e.exam_class = :exam_class");
            }
            if (clsDeptQry.strExamSubClass != null)
            {
                sb.Append(" AND e.exam_sub_class = :exam_sub_class");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY d.dept_code").ToString());
            // Parameters are bound under the same null tests that added their placeholders, so the
            // two sets of tests must change together.
            if (clsDeptQry.strExamClass != null)
            {
                clsQuery.SetParam("exam_class", clsDeptQry.strExamClass);
            }
            if (clsDeptQry.strExamSubClass != null)
            {
                clsQuery.SetParam("exam_sub_class", clsDeptQry.strExamSubClass);
            }
            // DISTINCT reduces a department linked to several exam rows to one item; for example,
            // three matching rows for one department yield one entry.
            return Fill(clsListDeptInfo, clsQuery, ReadDept);
        }

        /// <summary>
        /// 有化验单的科室（检验科室）
        /// </summary>
        public int GetLabDeptList(ref IHDDeptInfoList clsListDeptInfo)
        {
            // Only departments with at least one lab_sheet_master row qualify, each listed once
            // and ordered by department code.
            return Fill(clsListDeptInfo, Sql("SELECT DISTINCT " + DEPT_COLUMNS + " FROM dept_dict d JOIN lab_sheet_master l ON l.dept_code = d.dept_code ORDER BY d.dept_code"), ReadDept);
        }

        /// <summary>
        /// 有手术间的科室（手术科室）
        /// </summary>
        public int GetOperateingDept(ref IHDDeptInfoList clsListDeptInfo)
        {
            return Fill(clsListDeptInfo, Sql("SELECT DISTINCT " + DEPT_COLUMNS + " FROM dept_dict d JOIN operating_room r ON r.dept_code = d.dept_code ORDER BY d.dept_code"), ReadDept);
        }

        /// <summary>
        /// 病区对应的科室
        /// </summary>
        public int GetDeptListByWardCode(string strWardCode, ref IHDDeptInfoList clsListDeptInfo)
        {
            // The ward code is bound as a parameter, and a department mapped to the ward several
            // times appears once.
            return Fill(clsListDeptInfo, Sql("SELECT DISTINCT " + DEPT_COLUMNS + " FROM dept_dict d JOIN dept_vs_ward w ON w.dept_code = d.dept_code WHERE w.ward_code = :ward_code ORDER BY d.dept_code")
                .SetParam("ward_code", strWardCode), ReadDept);
        }

        /// <summary>
        /// 科室行
        /// </summary>
        internal static IHDDeptInfo ReadDept(IDictionary clsRow)
        {
            // clinic_attr and outp_or_inp become enum values, internal_or_sergery becomes an int,
            // and the rest are read as strings.
            IHDDeptInfo cls = new IHDDeptInfo();
            cls.strDeptCode = ReadString(clsRow, "dept_code");
            cls.strDeptName = ReadString(clsRow, "dept_name");
            cls.strDeptAlias = ReadString(clsRow, "dept_alias");
            cls.eClinicAttr = ReadEnum<IHDEnumDeptClinicAttr>(clsRow, "clinic_attr");
            cls.eOutpOrInp = ReadEnum<IHDEnumDeptOutpOrInp>(clsRow, "outp_or_inp");
            cls.nInternalOrSergery = ReadInt(clsRow, "internal_or_sergery");
            cls.strInputCode = ReadString(clsRow, "input_code");
            return cls;
        }

        /// <summary>
        /// 科室与病区对照，按科室、病区排序
        /// </summary>
        public int GetDeptVsWardList(ref IHDDeptVsWardList clsListDeptVsWard)
        {
            // LEFT JOINs keep a pair even when its department or ward code has no dept_dict row.
            // Ward names also come from dept_dict, aliased as ward_name so they do not collide
            // with dept_name.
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
            // The list is cleared first because the loop only appends.
            clsGroupDeptInfoList.Clear();
            // Sorting by dept_code and then group_code keeps each department's groups in group
            // order.
            IList<IDictionary> listRow = Select(Sql("SELECT g.dept_code, d.dept_name, g.group_code, g.group_name, g.ward_code, w.dept_name AS ward_name FROM staff_group_dict g"
                + " LEFT JOIN dept_dict d ON d.dept_code = g.dept_code LEFT JOIN dept_dict w ON w.dept_code = g.ward_code"
                + " WHERE g.group_class = :group_class ORDER BY g.dept_code, g.group_code").SetParam("group_class", strGroupClass));
            foreach (IDictionary clsRow in listRow)
            {
                string strDeptCode = ReadString(clsRow, "dept_code");
                // Rows are grouped by a linear search on dept_code; for example, rows D1/G1, D1/G2
                // and D2/G1 give two departments, D1 with two groups and D2 with one.
                IHDGroupDeptInfo clsDept = clsGroupDeptInfoList.Find(clsGroupDept => clsGroupDept.strDeptCode == strDeptCode);
                if (clsDept == null)
                {
                    clsDept = new IHDGroupDeptInfo();
                    clsDept.strDeptCode = strDeptCode;
                    // The department name is taken from the first row seen for that department.
                    clsDept.strDeptName = ReadString(clsRow, "dept_name");
                    clsDept.clsListGroupInfo = new IHDGroupInfoList();
                    clsGroupDeptInfoList.Add(clsDept);
                }
                // The whole row is handed to IHDConfigAdmin.IHDGroupDeptDAO.ReadGroup, so any
                // change to the selected columns has to suit that mapper too.
                clsDept.clsListGroupInfo.Add(DataDeal.IHDConfigAdmin.IHDGroupDeptDAO.ReadGroup(clsRow));
            }
            // Returns the row count, 3 in that example, not the number of departments.
            return listRow.Count;
        }
    }
}
