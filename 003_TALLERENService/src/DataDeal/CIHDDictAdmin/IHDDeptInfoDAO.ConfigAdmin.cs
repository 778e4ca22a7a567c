using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IHDDeptInfoDAO
    {
        internal const string DEPT_COLUMNS = "d.dept_code, d.dept_name, d.dept_alias, d.clinic_attr, d.outp_or_inp, d.internal_or_sergery, d.input_code";

        /// <summary>
        /// 做该检查类别（及子类）的科室
        /// </summary>
        public int GetExamDeptList(IHDDeptQry clsDeptQry, ref IHDDeptInfoList clsListDeptInfo)
        {
            StringBuilder sb = new StringBuilder("SELECT DISTINCT " + DEPT_COLUMNS + " FROM dept_dict d JOIN exam_class_vs_dept e ON e.dept_code = d.dept_code WHERE 1 = 1");
            if (clsDeptQry.strExamClass != null)
            {
                sb.Append(" AND e.exam_class = :exam_class");
            }
            if (clsDeptQry.strExamSubClass != null)
            {
                sb.Append(" AND e.exam_sub_class = :exam_sub_class");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY d.dept_code").ToString());
            if (clsDeptQry.strExamClass != null)
            {
                clsQuery.SetParam("exam_class", clsDeptQry.strExamClass);
            }
            if (clsDeptQry.strExamSubClass != null)
            {
                clsQuery.SetParam("exam_sub_class", clsDeptQry.strExamSubClass);
            }
            return Fill(clsListDeptInfo, clsQuery, ReadDept);
        }

        /// <summary>
        /// 有化验单的科室（检验科室）
        /// </summary>
        public int GetLabDeptList(ref IHDDeptInfoList clsListDeptInfo)
        {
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
            return Fill(clsListDeptInfo, Sql("SELECT DISTINCT " + DEPT_COLUMNS + " FROM dept_dict d JOIN dept_vs_ward w ON w.dept_code = d.dept_code WHERE w.ward_code = :ward_code ORDER BY d.dept_code")
                .SetParam("ward_code", strWardCode), ReadDept);
        }

        /// <summary>
        /// 科室行
        /// </summary>
        internal static IHDDeptInfo ReadDept(IDictionary clsRow)
        {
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
    }
}
