using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorAdmin
{
    public partial class IHDStaffListDAO
    {
        /// <summary>
        /// 按组类、组代码和职称查员工，每个所在组一行
        /// </summary>
        public int GetStaffList(IHDStaffQryInfo clsStaffQryInfo, ref IHDStaffList clsListStaff)
        {
            StringBuilder sb = new StringBuilder("SELECT s.emp_no, s.name, s.title, s.job, s.input_code, s.user_name, g.group_code"
                + " FROM staff_dict s LEFT JOIN staff_vs_group g ON g.emp_no = s.emp_no WHERE 1 = 1");
            if (clsStaffQryInfo.strGroupClass != null) sb.Append(" AND g.group_class = :group_class");
            if (clsStaffQryInfo.strListGroupCode != null && clsStaffQryInfo.strListGroupCode.Count > 0) sb.Append(" AND g.group_code IN (:group_codes)");
            if (clsStaffQryInfo.strTitle != null) sb.Append(" AND s.title = :title");
            ISQLQuery q = Sql(sb.Append(" ORDER BY s.emp_no, g.group_code").ToString());
            if (clsStaffQryInfo.strGroupClass != null) q.P("group_class", clsStaffQryInfo.strGroupClass);
            if (clsStaffQryInfo.strListGroupCode != null && clsStaffQryInfo.strListGroupCode.Count > 0) q.SetParameterList("group_codes", clsStaffQryInfo.strListGroupCode);
            if (clsStaffQryInfo.strTitle != null) q.P("title", clsStaffQryInfo.strTitle);
            return Fill(clsListStaff, q, r =>
            {
                LANNEVELStaff cls = ReadStaff(r);
                cls.strGroupCode = S(r, "group_code");
                return cls;
            });
        }

        /// <summary>
        /// 员工行
        /// </summary>
        internal static LANNEVELStaff ReadStaff(IDictionary r)
        {
            LANNEVELStaff cls = new LANNEVELStaff();
            cls.strEmpNO = S(r, "emp_no");
            cls.strName = S(r, "name");
            cls.strTitle = S(r, "title");
            cls.strJob = S(r, "job");
            cls.strInputCode = S(r, "input_code");
            cls.strUserName = S(r, "user_name");
            return cls;
        }

        /// <summary>
        /// 时间段内各科室（或各医生）的药品费、总费用与药占比；门诊取门诊收费明细，住院取住院收费明细
        /// </summary>
        public int GetDoctorDrugScaleList(IHDSearchDrugScaleQry clsSearDrugScale, ref IHDDrugScaleList clsListDrugScale)
        {
            bool bOutp = clsSearDrugScale.eOutpOrInp == IHDEnumDeptOutpOrInp.OUTP;
            string strTable = bOutp ? "outp_bill_items" : "inp_bill_detail";
            string strDate = bOutp ? "b.visit_date" : "b.billing_date_time";
            bool bDoctor = clsSearDrugScale.nSearchDeptOrDoctor == 1;
            StringBuilder sb = new StringBuilder("SELECT b.ordered_by AS dept_code, d.dept_name, d.dept_group, "
                + (bDoctor ? "b.doctor" : "NULL") + " AS doctor,"
                + " SUM(CASE WHEN b.item_class IN ('A', 'B') THEN b.costs ELSE 0 END) AS drug_cost, SUM(b.costs) AS total_cost"
                + " FROM " + strTable + " b LEFT JOIN dept_dict d ON d.dept_code = b.ordered_by WHERE 1 = 1");
            if (clsSearDrugScale.strDeptCode != null) sb.Append(" AND b.ordered_by = :dept_code");
            if (clsSearDrugScale.dtStartDate != null) sb.Append(" AND " + strDate + " >= :start_date");
            if (clsSearDrugScale.dtEndDate != null) sb.Append(" AND " + strDate + " <= :end_date");
            sb.Append(" GROUP BY b.ordered_by, d.dept_name, d.dept_group" + (bDoctor ? ", b.doctor" : "") + " ORDER BY 1, 4");
            ISQLQuery q = Sql(sb.ToString());
            if (clsSearDrugScale.strDeptCode != null) q.P("dept_code", clsSearDrugScale.strDeptCode);
            if (clsSearDrugScale.dtStartDate != null) q.P("start_date", clsSearDrugScale.dtStartDate);
            if (clsSearDrugScale.dtEndDate != null) q.P("end_date", clsSearDrugScale.dtEndDate);
            return Fill(clsListDrugScale, q, r =>
            {
                IHDDrugScale cls = new IHDDrugScale();
                cls.strDeptCode = S(r, "dept_code");
                cls.strDeptName = S(r, "dept_name");
                cls.strDeptGroup = S(r, "dept_group");
                cls.strDoctor = S(r, "doctor");
                cls.lDrugCost = D(r, "drug_cost");
                cls.lTotalCost = D(r, "total_cost");
                cls.lDrugScale = cls.lTotalCost > 0 ? cls.lDrugCost / cls.lTotalCost : 0;
                return cls;
            });
        }
    }
}
