using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 在院病人病案的数据访问接口
    /// </summary>
    public partial interface IInHospitalPatMRListDAO
    {
        int GetInHospitalPatMR(IHDInHospitalMRQry q, ref IHDMRInfoList clsListMRInfo);
    }

    public partial class InHospitalPatMRListDAO : IInHospitalPatMRListDAO
    {
        /// <summary>
        /// 病案基本信息（病人主索引、住院记录与病案在线状态的列）
        /// </summary>
        internal static T ReadBasicMRInfo<T>(IDictionary r, T c) where T : IHDBasicMRInfo
        {
            c.strPatientID = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.strNamePhonetic = S(r, "name_phonetic");
            c.dtDateOfBirth = DT(r, "date_of_birth");
            c.strInpNo = S(r, "inp_no");
            c.strChargeType = S(r, "charge_type");
            c.strDoctorInCharge = S(r, "doctor_in_charge");
            c.strDeptName = S(r, "dept_name");
            c.dtAdmissionDateTime = DT(r, "admission_date_time");
            c.dtDischargeDateTime = DT(r, "discharge_date_time");
            c.eMROnlineStatus = E<IHDEnumMROnLineStatus>(r, "mr_online_status");
            c.strRequestDoctorID = S(r, "request_doctor_id");
            c.dtRequestDateTime = DT(r, "request_date_time");
            return c;
        }

        /// <summary>
        /// 在院病人病案行
        /// </summary>
        internal static T ReadMRInfo<T>(IDictionary r, T c) where T : IHDMRInfo
        {
            c.clsBasicMRInfo = ReadBasicMRInfo(r, new IHDBasicMRInfo());
            c.clsBasicMRInfo.dtAdmissionWardDateTime = DT(r, "adm_ward_date_time");
            c.strDeptCode = S(r, "dept_code");
            c.strDeptName = S(r, "dept_name");
            c.strWardCode = S(r, "ward_code");
            c.nBedNo = N(r, "bed_no");
            c.strBedLabel = S(r, "bed_label");
            c.strDoctorInCharge = S(r, "doctor_in_charge");
            c.strDiagnosis = S(r, "diagnosis");
            c.ePatCondition = E<IHDEnumPatientStatus>(r, "patient_condition");
            c.eNursingClass = E<IHDEnumNursingClass>(r, "nursing_class");
            c.dtAdmissionDateTime = DT(r, "admission_date_time");
            c.dtOperatingDate = DT(r, "operating_date");
            return c;
        }

        /// <summary>
        /// 在院病人与病案信息的查询头（h 在院、m 主索引、d 科室、b 床位、o 病案在线）
        /// </summary>
        internal const string IN_HOSPITAL_SELECT = "SELECT h.*, m.name, m.sex, m.name_phonetic, m.date_of_birth, m.inp_no, m.charge_type,"
            + " d.dept_name, b.bed_label, o.mr_online_status, o.request_doctor_id, o.request_date_time"
            + " FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id"
            + " LEFT JOIN dept_dict d ON d.dept_code = h.dept_code LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no"
            + " LEFT JOIN mr_on_line o ON o.patient_id = h.patient_id AND o.visit_id = h.visit_id";

        /// <summary>
        /// 在院病人病案：按所在科室列表与经治医生
        /// </summary>
        public int GetInHospitalPatMR(IHDInHospitalMRQry q, ref IHDMRInfoList clsListMRInfo)
        {
            StringBuilder sb = new StringBuilder(IN_HOSPITAL_SELECT + " WHERE 1 = 1");
            if (q.strListDeptCode != null && q.strListDeptCode.Count > 0) sb.Append(" AND h.dept_code IN (:depts)");
            if (q.strRequestDoctorID != null) sb.Append(" AND h.doctor_in_charge = :doctor");
            ISQLQuery s = Sql(sb.Append(" ORDER BY h.ward_code, h.bed_no").ToString());
            if (q.strListDeptCode != null && q.strListDeptCode.Count > 0) s.SetParameterList("depts", q.strListDeptCode);
            if (q.strRequestDoctorID != null) s.P("doctor", q.strRequestDoctorID);
            return Fill(clsListMRInfo, s, r => ReadMRInfo(r, new IHDMRInfo()));
        }
    }
}
