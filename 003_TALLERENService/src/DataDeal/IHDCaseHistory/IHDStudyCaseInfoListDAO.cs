/*
 * Lists the online medical-record requests made by one doctor, optionally limited to one online
 * status. Each request is joined with the patient's master index data and a single diagnosis
 * description. Rows are ordered by request time and then by patient, and are mapped into
 * IHDStudyCaseInfo entries.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDStudyCaseInfoListDAO：数据访问
    /// </summary>
    public class IHDStudyCaseInfoListDAO : DAOBase
    {
        public IHDStudyCaseInfoListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 医生的病案在线记录与病人信息、首条诊断，按申请时间排序
        /// </summary>
        public int GetAllStudyCaseInfo(string strDoctorID, string strStatus, ref IHDStudyCaseInfoList clsList)
        {
            // A null status and an empty status both mean no status filter.
            bool bStatus = !string.IsNullOrEmpty(strStatus);
            // The correlated subquery picks one diagnosis per visit: the lowest diagnosis_type
            // first, then the lowest diag_no. A visit with no diagnosis gets a null
            // diagnosis_desc. The inner JOIN drops requests whose patient has no master index row.
            ISQLQuery clsQuery = Sql("SELECT o.*, m.name, m.sex, m.date_of_birth, m.inp_no, m.name_phonetic, m.charge_type,"
                + " (SELECT g.diag_desc FROM diagnosis g WHERE g.patient_id = o.patient_id AND g.visit_id = o.visit_id ORDER BY g.diagnosis_type, g.diag_no LIMIT 1) AS diagnosis_desc"
                + " FROM mr_on_line o JOIN pat_master_index m ON m.patient_id = o.patient_id WHERE o.request_doctor_id = :doctor"
                + (bStatus ? " AND o.mr_online_status = :status" : "") + " ORDER BY o.request_date_time, o.patient_id").SetParam("doctor", strDoctorID);
            if (bStatus)
            {
                // Only the first character is used, and it is bound as its integer character code.
                // Both "1" and "12" bind 49, so mr_online_status must hold that code for a row to
                // match.
                clsQuery.SetParam("status", (int)strStatus[0]);
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDStudyCaseInfo clsStudyCaseInfo = new IHDStudyCaseInfo();
                clsStudyCaseInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsStudyCaseInfo.nVisitId = ReadInt(clsRow, "visit_id");
                clsStudyCaseInfo.eStatus = ReadEnum<IHDEnumMROnLineStatus>(clsRow, "mr_online_status");
                clsStudyCaseInfo.strRequestDoctorID = ReadString(clsRow, "request_doctor_id");
                clsStudyCaseInfo.dtRequestDateTime = ReadDateTime(clsRow, "request_date_time");
                clsStudyCaseInfo.strName = ReadString(clsRow, "name");
                clsStudyCaseInfo.strSex = ReadString(clsRow, "sex");
                clsStudyCaseInfo.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
                clsStudyCaseInfo.strInpNo = ReadString(clsRow, "inp_no");
                clsStudyCaseInfo.strNamePhonetic = ReadString(clsRow, "name_phonetic");
                clsStudyCaseInfo.strDiagnosisDesc = ReadString(clsRow, "diagnosis_desc");
                clsStudyCaseInfo.strChargeType = ReadString(clsRow, "charge_type");
                return clsStudyCaseInfo;
            });
        }
    }
}
