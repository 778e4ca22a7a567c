using System;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class CancelSubmitMrRecDAO
    {
        /// <summary>
        /// 新的撤消记录序号（序列 cancel_submit_mr_rec_serial_no_seq）
        /// </summary>
        public int FetchNewCancelSubmitMrRecNo()
        {
            return Convert.ToInt32(NextVal("cancel_submit_mr_rec_serial_no_seq"));
        }

        /// <summary>
        /// 插入一条撤消记录
        /// </summary>
        public int InsertCancelSubmitMrRec(IHDCancelSubmitMrRec c)
        {
            return Execute(Sql("INSERT INTO cancel_submit_mr_rec (serial_no, patient_id, visit_id, visit_date, is_clinic_visit, inp_no, patient_name,"
                + " submit_dept_code, submit_dept, submit_doctor_id, submit_doctor, cancel_submit_date, operator)"
                + " VALUES (:serial_no, :patient_id, :visit_id, :visit_date, :is_clinic_visit, :inp_no, :patient_name,"
                + " :submit_dept_code, :submit_dept, :submit_doctor_id, :submit_doctor, :cancel_submit_date, :operator)")
                .P("serial_no", c.nSerialNo).P("patient_id", c.strPatientId).P("visit_id", c.nVisitId).P("visit_date", c.dtVisitDate)
                .P("is_clinic_visit", c.bIsClinicVisit).P("inp_no", c.strInpNo).P("patient_name", c.strPatientName)
                .P("submit_dept_code", c.strSubmitDeptCode).P("submit_dept", c.strSubmitDept).P("submit_doctor_id", c.strSubmitDoctorId)
                .P("submit_doctor", c.strSubmitDoctor).P("cancel_submit_date", c.dtCancelSubmitDate).P("operator", c.strOperator));
        }

        /// <summary>
        /// 撤消记录，按序号排序
        /// </summary>
        public int SearchCancelSubmitMrRec(IHDCancelSubmitMrRecQry q, ref IHDCancelSubmitMrRecList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM cancel_submit_mr_rec WHERE 1 = 1");
            if (q.strSubmitDeptCode != null) sb.Append(" AND submit_dept_code = :dept");
            if (q.strSubmitDoctorId != null) sb.Append(" AND submit_doctor_id = :doctor");
            if (q.dtCancelSubmitDateFrom != null) sb.Append(" AND cancel_submit_date >= :date_from");
            if (q.dtCancelSubmitDateTo != null) sb.Append(" AND cancel_submit_date <= :date_to");
            ISQLQuery s = Sql(sb.Append(" ORDER BY serial_no").ToString());
            if (q.strSubmitDeptCode != null) s.P("dept", q.strSubmitDeptCode);
            if (q.strSubmitDoctorId != null) s.P("doctor", q.strSubmitDoctorId);
            if (q.dtCancelSubmitDateFrom != null) s.P("date_from", q.dtCancelSubmitDateFrom);
            if (q.dtCancelSubmitDateTo != null) s.P("date_to", q.dtCancelSubmitDateTo);
            return Fill(clsList, s, r =>
            {
                IHDCancelSubmitMrRec c = new IHDCancelSubmitMrRec();
                c.nSerialNo = N(r, "serial_no") ?? 0;
                c.strPatientId = S(r, "patient_id");
                c.nVisitId = N(r, "visit_id") ?? 0;
                c.dtVisitDate = DT(r, "visit_date") ?? default(DateTime);
                c.bIsClinicVisit = (bool?)V(r, "is_clinic_visit");
                c.strInpNo = S(r, "inp_no");
                c.strPatientName = S(r, "patient_name");
                c.strSubmitDeptCode = S(r, "submit_dept_code");
                c.strSubmitDept = S(r, "submit_dept");
                c.strSubmitDoctorId = S(r, "submit_doctor_id");
                c.strSubmitDoctor = S(r, "submit_doctor");
                c.dtCancelSubmitDate = DT(r, "cancel_submit_date");
                c.strOperator = S(r, "operator");
                return c;
            });
        }
    }
}
