using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class IHDClinicRecDAO
    {
        /// <summary>
        /// 就诊记录：查询对象给了值的成员作条件；bSearchReturned 为 false 时不含已退号的
        /// </summary>
        public int GetClinicRecords(IHDClinicRecQry q, ref IHDClinicRecList clsListClinicRec)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM clinic_master WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (q.strName != null) sb.Append(" AND name = :name");
            if (q.nVisitNO != null) sb.Append(" AND visit_no = :visit_no");
            if (q.strClinicType != null) sb.Append(" AND clinic_type = :clinic_type");
            if (q.dtVisitDate != null) sb.Append(" AND visit_date >= :visit_day AND visit_date < :next_day");
            if (q.strChargeType != null) sb.Append(" AND charge_type = :charge_type");
            if (q.strSex != null) sb.Append(" AND sex = :sex");
            if (q.strVisitDept != null) sb.Append(" AND visit_dept = :visit_dept");
            if (q.strDoctor != null) sb.Append(" AND doctor = :doctor");
            if (q.bSearchReturned == false) sb.Append(" AND returned_date IS NULL");
            ISQLQuery s = Sql(sb.Append(" ORDER BY visit_date, visit_no").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.strName != null) s.P("name", q.strName);
            if (q.nVisitNO != null) s.P("visit_no", q.nVisitNO);
            if (q.strClinicType != null) s.P("clinic_type", q.strClinicType);
            if (q.dtVisitDate != null) s.P("visit_day", q.dtVisitDate.Value.Date).P("next_day", q.dtVisitDate.Value.Date.AddDays(1));
            if (q.strChargeType != null) s.P("charge_type", q.strChargeType);
            if (q.strSex != null) s.P("sex", q.strSex);
            if (q.strVisitDept != null) s.P("visit_dept", q.strVisitDept);
            if (q.strDoctor != null) s.P("doctor", q.strDoctor);
            return Fill(clsListClinicRec, s, r =>
            {
                LANNEVELClinicRec c = new LANNEVELClinicRec();
                c.strName = S(r, "name");
                c.nVisitNO = N(r, "visit_no");
                c.strPatientID = S(r, "patient_id");
                c.strClinicType = S(r, "clinic_type");
                c.nSerialNO = N(r, "serial_no");
                c.dtVisitDate = DT(r, "visit_date");
                c.strIdentity = S(r, "identity");
                c.strChargeType = S(r, "charge_type");
                c.strSex = S(r, "sex");
                c.nAge = N(r, "age");
                c.strInsuranceType = S(r, "insurance_type");
                c.strDeptName = S(r, "dept_name");
                c.strVisitDept = S(r, "visit_dept");
                c.dtRegisteringDate = DT(r, "registering_date");
                c.strDoctor = S(r, "doctor");
                return c;
            });
        }
    }
}
