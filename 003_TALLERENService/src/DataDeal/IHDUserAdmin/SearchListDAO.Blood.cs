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
                .SetParam("patient_id", strPatientID), clsRow =>
            {
                IHDBloodMatchInfo clsBloodMatchInfo = new IHDBloodMatchInfo();
                clsBloodMatchInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsBloodMatchInfo.strPatientName = ReadString(clsRow, "name");
                clsBloodMatchInfo.strDeptCode = ReadString(clsRow, "dept_code");
                clsBloodMatchInfo.strDeptName = ReadString(clsRow, "dept_name");
                clsBloodMatchInfo.strPatBloodGroup = ReadString(clsRow, "pat_blood_group");
                clsBloodMatchInfo.strRH = ReadString(clsRow, "rh");
                clsBloodMatchInfo.strFeeType = ReadString(clsRow, "fee_type");
                clsBloodMatchInfo.strApplyId = ReadString(clsRow, "apply_id");
                clsBloodMatchInfo.strMatchSheetID = ReadString(clsRow, "match_sheet_id");
                clsBloodMatchInfo.strBloodID = ReadString(clsRow, "blood_id");
                clsBloodMatchInfo.strMatchResult = ReadString(clsRow, "match_result");
                clsBloodMatchInfo.dtMatchDate = ReadDateTime(clsRow, "match_date");
                clsBloodMatchInfo.dtStopDate = ReadDateTime(clsRow, "stop_date");
                clsBloodMatchInfo.strMatchOperator = ReadString(clsRow, "match_operator");
                return clsBloodMatchInfo;
            });
        }

        /// <summary>
        /// 病人的取血信息（带姓名、科室名），按出库日期排序
        /// </summary>
        public int SearchBloodRecInfo(string strPatientID, ref IHDBloodRecInfoList clsList)
        {
            return Fill(clsList, Sql("SELECT b.*, m.name, d.dept_name FROM blood_rec b LEFT JOIN pat_master_index m ON m.patient_id = b.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = b.dept_code WHERE b.patient_id = :patient_id ORDER BY b.blood_out_date, b.blood_id")
                .SetParam("patient_id", strPatientID), clsRow =>
            {
                IHDBloodRecInfo clsBloodRecInfo = new IHDBloodRecInfo();
                clsBloodRecInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsBloodRecInfo.strBloodID = ReadString(clsRow, "blood_id");
                clsBloodRecInfo.strPatientName = ReadString(clsRow, "name");
                clsBloodRecInfo.strDeptCode = ReadString(clsRow, "dept_code");
                clsBloodRecInfo.strDeptName = ReadString(clsRow, "dept_name");
                clsBloodRecInfo.strPatBloodGroup = ReadString(clsRow, "pat_blood_group");
                clsBloodRecInfo.strRH = ReadString(clsRow, "rh");
                clsBloodRecInfo.strDonorName = ReadString(clsRow, "donor_name");
                clsBloodRecInfo.strDonorWorkUnit = ReadString(clsRow, "donor_work_unit");
                clsBloodRecInfo.strAge = ReadString(clsRow, "age");
                clsBloodRecInfo.strSex = ReadString(clsRow, "sex");
                clsBloodRecInfo.strBloodType = ReadString(clsRow, "blood_type");
                clsBloodRecInfo.dtBloodGatherDate = ReadDateTime(clsRow, "blood_gather_date");
                clsBloodRecInfo.dBloodCapacity = ReadDouble(clsRow, "blood_capacity");
                clsBloodRecInfo.strBloodSource = ReadString(clsRow, "blood_source");
                clsBloodRecInfo.strBloodOutID = ReadString(clsRow, "blood_out_id");
                clsBloodRecInfo.dtBloodOutDate = ReadDateTime(clsRow, "blood_out_date");
                return clsBloodRecInfo;
            });
        }
    }
}
