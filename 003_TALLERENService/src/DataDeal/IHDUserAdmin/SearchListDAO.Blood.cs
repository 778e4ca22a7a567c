using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    public partial class SearchListDAO
    {
        /// <summary>
        /// 病人的配血信息（带姓名、科室名），按配血日期排序
        /// </summary>
        public int SearchBloodMatchInfo(string strPatientID, ref IHDBloodMatchInfoList clsList)
        {
            return Fill(clsList, Sql("SELECT b.*, m.name, d.dept_name FROM blood_match b LEFT JOIN pat_master_index m ON m.patient_id = b.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = b.dept_code WHERE b.patient_id = :patient_id ORDER BY b.match_date, b.match_sheet_id")
                .P("patient_id", strPatientID), r =>
            {
                IHDBloodMatchInfo c = new IHDBloodMatchInfo();
                c.strPatientID = S(r, "patient_id");
                c.strPatientName = S(r, "name");
                c.strDeptCode = S(r, "dept_code");
                c.strDeptName = S(r, "dept_name");
                c.strPatBloodGroup = S(r, "pat_blood_group");
                c.strRH = S(r, "rh");
                c.strFeeType = S(r, "fee_type");
                c.strApplyId = S(r, "apply_id");
                c.strMatchSheetID = S(r, "match_sheet_id");
                c.strBloodID = S(r, "blood_id");
                c.strMatchResult = S(r, "match_result");
                c.dtMatchDate = DT(r, "match_date");
                c.dtStopDate = DT(r, "stop_date");
                c.strMatchOperator = S(r, "match_operator");
                return c;
            });
        }

        /// <summary>
        /// 病人的取血信息（带姓名、科室名），按出库日期排序
        /// </summary>
        public int SearchBloodRecInfo(string strPatientID, ref IHDBloodRecInfoList clsList)
        {
            return Fill(clsList, Sql("SELECT b.*, m.name, d.dept_name FROM blood_rec b LEFT JOIN pat_master_index m ON m.patient_id = b.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = b.dept_code WHERE b.patient_id = :patient_id ORDER BY b.blood_out_date, b.blood_id")
                .P("patient_id", strPatientID), r =>
            {
                IHDBloodRecInfo c = new IHDBloodRecInfo();
                c.strPatientID = S(r, "patient_id");
                c.strBloodID = S(r, "blood_id");
                c.strPatientName = S(r, "name");
                c.strDeptCode = S(r, "dept_code");
                c.strDeptName = S(r, "dept_name");
                c.strPatBloodGroup = S(r, "pat_blood_group");
                c.strRH = S(r, "rh");
                c.strDonorName = S(r, "donor_name");
                c.strDonorWorkUnit = S(r, "donor_work_unit");
                c.strAge = S(r, "age");
                c.strSex = S(r, "sex");
                c.strBloodType = S(r, "blood_type");
                c.dtBloodGatherDate = DT(r, "blood_gather_date");
                c.dBloodCapacity = D(r, "blood_capacity");
                c.strBloodSource = S(r, "blood_source");
                c.strBloodOutID = S(r, "blood_out_id");
                c.dtBloodOutDate = DT(r, "blood_out_date");
                return c;
            });
        }
    }
}
