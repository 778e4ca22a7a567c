/*
 * Reads in-hospital patients together with their medical-record details. GetInHospitalPatMR starts
 * from the IN_HOSPITAL_SELECT header and appends optional department and doctor filters. It binds
 * only the parameters it added, then hands each result row to ReadMRInfo. ReadMRInfo in turn calls
 * ReadBasicMRInfo for the patient and online-status columns. Both readers take a row as a
 * dictionary keyed by column name, and they are internal static, so any class in the assembly can
 * map rows of the same shape.
 */
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// InHospitalPatMRListDAO：数据访问
    /// </summary>
    public class InHospitalPatMRListDAO : DAOBase, IInHospitalPatMRListDAO
    {
        public InHospitalPatMRListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病案基本信息（病人主索引、住院记录与病案在线状态的列）
        /// </summary>
        internal static T ReadBasicMRInfo<T>(IDictionary clsRow, T clsItem) where T : IHDBasicMRInfo
        {
            // Fills the instance it is given rather than creating one, and returns that same
            // instance so it can be used inline, as ReadMRInfo does; T only has to be an
            // IHDBasicMRInfo.
            clsItem.strPatientID = ReadString(clsRow, "patient_id");
            clsItem.nVisitID = ReadInt(clsRow, "visit_id");
            clsItem.strName = ReadString(clsRow, "name");
            clsItem.strSex = ReadString(clsRow, "sex");
            clsItem.strNamePhonetic = ReadString(clsRow, "name_phonetic");
            clsItem.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
            clsItem.strInpNo = ReadString(clsRow, "inp_no");
            clsItem.strChargeType = ReadString(clsRow, "charge_type");
            clsItem.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
            clsItem.strDeptName = ReadString(clsRow, "dept_name");
            clsItem.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
            clsItem.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
            // This column and the two request columns below come from the left-joined mr_on_line
            // table, so they are NULL in the row when the visit has no online record.
            clsItem.eMROnlineStatus = ReadEnum<IHDEnumMROnLineStatus>(clsRow, "mr_online_status");
            clsItem.strRequestDoctorID = ReadString(clsRow, "request_doctor_id");
            clsItem.dtRequestDateTime = ReadDateTime(clsRow, "request_date_time");
            return clsItem;
        }

        /// <summary>
        /// 在院病人病案行
        /// </summary>
        internal static T ReadMRInfo<T>(IDictionary clsRow, T clsItem) where T : IHDMRInfo
        {
            // The nested basic info is always a new plain IHDBasicMRInfo read from the same row,
            // and then it gets the ward admission time that ReadBasicMRInfo does not read.
            clsItem.clsBasicMRInfo = ReadBasicMRInfo(clsRow, new IHDBasicMRInfo());
            clsItem.clsBasicMRInfo.dtAdmissionWardDateTime = ReadDateTime(clsRow, "adm_ward_date_time");
            clsItem.strDeptCode = ReadString(clsRow, "dept_code");
            // dept_name, doctor_in_charge and admission_date_time are read both here and in the
            // nested basic info; they come from the same row columns, so the two copies agree.
            clsItem.strDeptName = ReadString(clsRow, "dept_name");
            clsItem.strWardCode = ReadString(clsRow, "ward_code");
            clsItem.nBedNo = ReadInt(clsRow, "bed_no");
            clsItem.strBedLabel = ReadString(clsRow, "bed_label");
            clsItem.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
            clsItem.strDiagnosis = ReadString(clsRow, "diagnosis");
            clsItem.ePatCondition = ReadEnum<IHDEnumPatientStatus>(clsRow, "patient_condition");
            clsItem.eNursingClass = ReadEnum<IHDEnumNursingClass>(clsRow, "nursing_class");
            clsItem.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
            clsItem.dtOperatingDate = ReadDateTime(clsRow, "operating_date");
            return clsItem;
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
        public int GetInHospitalPatMR(IHDInHospitalMRQry clsInHospitalMRQry, ref IHDMRInfoList clsListMRInfo)
        {
            // "WHERE 1 = 1" lets each optional filter below start with AND, whichever filters are
            // present.
            StringBuilder sb = new StringBuilder(IN_HOSPITAL_SELECT + " WHERE 1 = 1");
            // A null or empty department list adds no department filter, so patients of all
            // departments are returned.
            if (clsInHospitalMRQry.strListDeptCode != null && clsInHospitalMRQry.strListDeptCode.Count > 0)
            {
                sb.Append(" AND h.dept_code IN (:depts)");
            }
            // Only null skips the doctor filter; an empty string still filters on
            // h.doctor_in_charge = ''.
            if (clsInHospitalMRQry.strRequestDoctorID != null)
            {
                sb.Append(" AND h.doctor_in_charge = :doctor");
            }
            // For example, depts {"A","B"} with doctor "D1" gives "... WHERE 1 = 1 AND h.dept_code
            // IN (:depts) AND h.doctor_in_charge = :doctor ORDER BY h.ward_code, h.bed_no"; rows
            // come out ward by ward, then by bed number.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY h.ward_code, h.bed_no").ToString());
            // These conditions must match the ones that appended the placeholders, so that each
            // placeholder in the text is bound and no absent one is.
            if (clsInHospitalMRQry.strListDeptCode != null && clsInHospitalMRQry.strListDeptCode.Count > 0)
            {
                // SetParameterList expands the list into the IN clause, one bound value per
                // department code.
                clsQuery.SetParameterList("depts", clsInHospitalMRQry.strListDeptCode);
            }
            if (clsInHospitalMRQry.strRequestDoctorID != null)
            {
                clsQuery.SetParam("doctor", clsInHospitalMRQry.strRequestDoctorID);
            }
            // Each row becomes a new IHDMRInfo added to the caller's list, and the value Fill
            // returns is passed straight back.
            return Fill(clsListMRInfo, clsQuery, clsRow => ReadMRInfo(clsRow, new IHDMRInfo()));
        }
    }
}
