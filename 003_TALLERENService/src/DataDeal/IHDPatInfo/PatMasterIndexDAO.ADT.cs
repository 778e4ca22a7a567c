using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatMasterIndexDAO
    {
        /// <summary>
        /// 住院记录（病人、住院次、出院时间段），带姓名、性别与科室名
        /// </summary>
        public int GetPatVisitInfo(IHDPatVisitQry q, ref IHDPatVisitInfoList clsListPatVisitInfo)
        {
            StringBuilder sb = new StringBuilder("SELECT v.*, m.name, m.sex, m.inp_no, d1.dept_name AS dept_admission_to_name,"
                + " d2.dept_name AS dept_discharge_from_name FROM pat_visit v LEFT JOIN pat_master_index m ON m.patient_id = v.patient_id"
                + " LEFT JOIN dept_dict d1 ON d1.dept_code = v.dept_admission_to LEFT JOIN dept_dict d2 ON d2.dept_code = v.dept_discharge_from"
                + " WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND v.patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND v.visit_id = :visit_id");
            if (q.dtDischargeDateTimeFrom != null) sb.Append(" AND v.discharge_date_time >= :discharge_from");
            if (q.dtDischargeDateTimeTo != null) sb.Append(" AND v.discharge_date_time <= :discharge_to");
            ISQLQuery s = Sql(sb.Append(" ORDER BY v.patient_id, v.visit_id").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.dtDischargeDateTimeFrom != null) s.P("discharge_from", q.dtDischargeDateTimeFrom);
            if (q.dtDischargeDateTimeTo != null) s.P("discharge_to", q.dtDischargeDateTimeTo);
            return Fill(clsListPatVisitInfo, s, r => new IHDPatVisitInfo
            {
                strPatientID = S(r, "patient_id"),
                nVisitID = N(r, "visit_id"),
                dtAdmissionDateTime = DT(r, "admission_date_time"),
                strDeptAdmissionTo = S(r, "dept_admission_to"),
                strDeptAdmissionToName = S(r, "dept_admission_to_name"),
                dtDischargeDateTime = DT(r, "discharge_date_time"),
                strDeptDischargeFrom = S(r, "dept_discharge_from"),
                strDeptDischargeFromName = S(r, "dept_discharge_from_name"),
                chDischargeDisposition = C(r, "discharge_disposition"),
                strDoctorInCharge = S(r, "doctor_in_charge"),
                strName = S(r, "name"),
                strSex = S(r, "sex"),
                strInpNo = S(r, "inp_no")
            });
        }

        /// <summary>
        /// 改住院记录的入院科室与时间、出院科室、时间与方式、经治医生
        /// </summary>
        public int UpdatePatVisitInfo(IHDPatVisitInfo c)
        {
            return Execute(Sql("UPDATE pat_visit SET admission_date_time = :admission_date_time, dept_admission_to = :dept_admission_to,"
                + " discharge_date_time = :discharge_date_time, dept_discharge_from = :dept_discharge_from,"
                + " discharge_disposition = :discharge_disposition, doctor_in_charge = :doctor_in_charge"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("admission_date_time", c.dtAdmissionDateTime).P("dept_admission_to", c.strDeptAdmissionTo)
                .P("discharge_date_time", c.dtDischargeDateTime).P("dept_discharge_from", c.strDeptDischargeFrom)
                .P("discharge_disposition", c.chDischargeDisposition).P("doctor_in_charge", c.strDoctorInCharge)
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID));
        }
    }
}
