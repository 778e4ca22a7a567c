/*
 * Builds two staff queries with optional filters. One is a staff list joined to staff groups; the
 * other gives per-department or per-doctor drug cost totals taken from outpatient or inpatient
 * billing. Each method appends a WHERE condition and binds its parameter under the same test, then
 * maps rows through Fill. ReadStaff maps the six shared staff columns and is also used by
 * StaffDictDAO.
 */
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// IHDStaffListDAO：数据访问
    /// </summary>
    public class IHDStaffListDAO : DAOBase
    {
        public IHDStaffListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 按组类、组代码和职称查员工，每个所在组一行
        /// </summary>
        public int GetStaffList(IHDStaffQryInfo clsStaffQryInfo, ref IHDStaffList clsListStaff)
        {
            // WHERE 1 = 1 lets every optional filter begin with AND. The LEFT JOIN gives a member
            // with several groups one row per group. With no group filter, a member without a
            // group still appears once with a null group_code. A filter on g excludes such
            // members, because their g columns are null.
            StringBuilder sb = new StringBuilder("SELECT s.emp_no, s.name, s.title, s.job, s.input_code, s.user_name, g.group_code"
                + " FROM staff_dict s LEFT JOIN staff_vs_group g ON g.emp_no = s.emp_no WHERE 1 = 1");
            if (clsStaffQryInfo.strGroupClass != null)
            {
                sb.Append(" AND g.group_class = :group_class");
            }
            // An empty code list adds no condition, so it means "no group-code filter" rather than
            // "match nothing". SetParameterList lets NHibernate expand the list into the IN
            // clause.
            if (clsStaffQryInfo.strListGroupCode != null && clsStaffQryInfo.strListGroupCode.Count > 0)
            {
                sb.Append(" AND g.group_code IN (:group_codes)");
            }
            if (clsStaffQryInfo.strTitle != null)
            {
                sb.Append(" AND s.title = :title");
            }
            // The conditions and their bindings are tested separately, so the two sets of checks
            // must stay identical for each placeholder to get a value.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY s.emp_no, g.group_code").ToString());
            if (clsStaffQryInfo.strGroupClass != null)
            {
                clsQuery.SetParam("group_class", clsStaffQryInfo.strGroupClass);
            }
            if (clsStaffQryInfo.strListGroupCode != null && clsStaffQryInfo.strListGroupCode.Count > 0)
            {
                clsQuery.SetParameterList("group_codes", clsStaffQryInfo.strListGroupCode);
            }
            if (clsStaffQryInfo.strTitle != null)
            {
                clsQuery.SetParam("title", clsStaffQryInfo.strTitle);
            }
            return Fill(clsListStaff, clsQuery, clsRow =>
            {
                LANNEVELStaff cls = ReadStaff(clsRow);
                cls.strGroupCode = ReadString(clsRow, "group_code");
                return cls;
            });
        }

        /// <summary>
        /// 员工行
        /// </summary>
        internal static LANNEVELStaff ReadStaff(IDictionary clsRow)
        {
            LANNEVELStaff cls = new LANNEVELStaff();
            cls.strEmpNO = ReadString(clsRow, "emp_no");
            cls.strName = ReadString(clsRow, "name");
            cls.strTitle = ReadString(clsRow, "title");
            cls.strJob = ReadString(clsRow, "job");
            cls.strInputCode = ReadString(clsRow, "input_code");
            cls.strUserName = ReadString(clsRow, "user_name");
            return cls;
        }

        /// <summary>
        /// 时间段内各科室（或各医生）的药品费、总费用与药占比；门诊取门诊收费明细，住院取住院收费明细
        /// </summary>
        public int GetDoctorDrugScaleList(IHDSearchDrugScaleQry clsSearDrugScale, ref IHDDrugScaleList clsListDrugScale)
        {
            // Any value other than OUTP takes the inpatient table and its billing time column.
            bool bOutp = clsSearDrugScale.eOutpOrInp == IHDEnumDeptOutpOrInp.OUTP;
            string strTable = bOutp ? "outp_bill_items" : "inp_bill_detail";
            string strDate = bOutp ? "b.visit_date" : "b.billing_date_time";
            bool bDoctor = clsSearDrugScale.nSearchDeptOrDoctor == 1;
            // Only item classes 'A' and 'B' count toward drug_cost, while total_cost sums all
            // items. When rows are not grouped by doctor, the doctor column is a literal NULL, so
            // ORDER BY 1, 4 sorts by department code and then doctor in either case.
            StringBuilder sb = new StringBuilder("SELECT b.ordered_by AS dept_code, d.dept_name, d.dept_group, "
                + (bDoctor ? "b.doctor" : "NULL") + " AS doctor,"
                + " SUM(CASE WHEN b.item_class IN ('A', 'B') THEN b.costs ELSE 0 END) AS drug_cost, SUM(b.costs) AS total_cost"
                + " FROM " + strTable + " b LEFT JOIN dept_dict d ON d.dept_code = b.ordered_by WHERE 1 = 1");
            if (clsSearDrugScale.strDeptCode != null)
            {
                sb.Append(" AND b.ordered_by = :dept_code");
            }
            if (clsSearDrugScale.dtStartDate != null)
            {
                sb.Append(" AND " + strDate + " >= :start_date");
            }
            if (clsSearDrugScale.dtEndDate != null)
            {
                sb.Append(" AND " + strDate + " <= :end_date");
            }
            sb.Append(" GROUP BY b.ordered_by, d.dept_name, d.dept_group" + (bDoctor ? ", b.doctor" : "") + " ORDER BY 1, 4");
            ISQLQuery clsQuery = Sql(sb.ToString());
            if (clsSearDrugScale.strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", clsSearDrugScale.strDeptCode);
            }
            if (clsSearDrugScale.dtStartDate != null)
            {
                clsQuery.SetParam("start_date", clsSearDrugScale.dtStartDate);
            }
            if (clsSearDrugScale.dtEndDate != null)
            {
                clsQuery.SetParam("end_date", clsSearDrugScale.dtEndDate);
            }
            return Fill(clsListDrugScale, clsQuery, clsRow =>
            {
                IHDDrugScale cls = new IHDDrugScale();
                cls.strDeptCode = ReadString(clsRow, "dept_code");
                cls.strDeptName = ReadString(clsRow, "dept_name");
                cls.strDeptGroup = ReadString(clsRow, "dept_group");
                cls.strDoctor = ReadString(clsRow, "doctor");
                cls.lDrugCost = ReadDouble(clsRow, "drug_cost");
                cls.lTotalCost = ReadDouble(clsRow, "total_cost");
                // The drug share is drug cost over total cost, for example 30 / 120 = 0.25. A
                // total of 0 or less gives 0 instead of dividing.
                cls.lDrugScale = cls.lTotalCost > 0 ? cls.lDrugCost / cls.lTotalCost : 0;
                return cls;
            });
        }
    }
}
