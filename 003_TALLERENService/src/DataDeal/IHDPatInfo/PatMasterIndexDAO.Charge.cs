using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatMasterIndexDAO
    {
        /// <summary>
        /// 按病人ID、住院次数、出院时间范围查住院记录（含主索引中的姓名、性别、住院号），未给的条件不用
        /// </summary>
        public int GetPatVisitInfo(IHDPatVisitQry q, ref IHDPatVisitInfoList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT v.*, m.name, m.sex, m.date_of_birth, m.inp_no FROM pat_visit v"
                + " LEFT JOIN pat_master_index m ON m.patient_id = v.patient_id WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND v.patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND v.visit_id = :visit_id");
            if (q.dtDischargeDateTimeFrom != null) sb.Append(" AND v.discharge_date_time >= :date_from");
            if (q.dtDischargeDateTimeTo != null) sb.Append(" AND v.discharge_date_time <= :date_to");
            ISQLQuery s = Sql(sb.Append(" ORDER BY v.patient_id, v.visit_id").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.dtDischargeDateTimeFrom != null) s.P("date_from", q.dtDischargeDateTimeFrom);
            if (q.dtDischargeDateTimeTo != null) s.P("date_to", q.dtDischargeDateTimeTo);
            return Fill(clsList, s, r => new IHDPatVisitInfo
            {
                strPatientID = S(r, "patient_id"), nVisitID = N(r, "visit_id"), strName = S(r, "name"), strSex = S(r, "sex"),
                dtDateOfBirth = DT(r, "date_of_birth"), strInpNo = S(r, "inp_no"), dtAdmissionDateTime = DT(r, "admission_date_time"),
                strDeptAdmissionTo = S(r, "dept_admission_to"), dtDischargeDateTime = DT(r, "discharge_date_time"),
                strDeptDischargeFrom = S(r, "dept_discharge_from"), strDoctorInCharge = S(r, "doctor_in_charge"), strChargeType = S(r, "charge_type"),
                dTotalCosts = D(r, "total_costs"), dTotalPayments = D(r, "total_payments")
            });
        }
    }
}
