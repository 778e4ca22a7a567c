using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class IHDStudyCaseInfoListDAO
    {
        /// <summary>
        /// 医生的病案在线记录与病人信息、首条诊断，按申请时间排序
        /// </summary>
        public int GetAllStudyCaseInfo(string strDoctorID, string strStatus, ref IHDStudyCaseInfoList clsList)
        {
            bool bStatus = !string.IsNullOrEmpty(strStatus);
            ISQLQuery s = Sql("SELECT o.*, m.name, m.sex, m.date_of_birth, m.inp_no, m.name_phonetic, m.charge_type,"
                + " (SELECT g.diag_desc FROM diagnosis g WHERE g.patient_id = o.patient_id AND g.visit_id = o.visit_id ORDER BY g.diagnosis_type, g.diag_no LIMIT 1) AS diagnosis_desc"
                + " FROM mr_on_line o JOIN pat_master_index m ON m.patient_id = o.patient_id WHERE o.request_doctor_id = :doctor"
                + (bStatus ? " AND o.mr_online_status = :status" : "") + " ORDER BY o.request_date_time, o.patient_id").P("doctor", strDoctorID);
            if (bStatus) s.P("status", (int)strStatus[0]);
            return Fill(clsList, s, r =>
            {
                IHDStudyCaseInfo c = new IHDStudyCaseInfo();
                c.strPatientID = S(r, "patient_id");
                c.nVisitId = N(r, "visit_id");
                c.eStatus = E<IHDEnumMROnLineStatus>(r, "mr_online_status");
                c.strRequestDoctorID = S(r, "request_doctor_id");
                c.dtRequestDateTime = DT(r, "request_date_time");
                c.strName = S(r, "name");
                c.strSex = S(r, "sex");
                c.dtDateOfBirth = DT(r, "date_of_birth");
                c.strInpNo = S(r, "inp_no");
                c.strNamePhonetic = S(r, "name_phonetic");
                c.strDiagnosisDesc = S(r, "diagnosis_desc");
                c.strChargeType = S(r, "charge_type");
                return c;
            });
        }
    }
}
