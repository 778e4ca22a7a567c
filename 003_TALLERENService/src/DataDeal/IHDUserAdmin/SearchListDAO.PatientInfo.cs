using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    public partial class SearchListDAO
    {
        /// <summary>
        /// 转科记录（病人ID、住院次数、入科时间），带科室名
        /// </summary>
        public int GetPatTransferInfoList(IHDPatTransferQry q, ref IHDPatTransferInfoList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT t.*, s.dept_name AS dept_name_stayed, o.dept_name AS dept_name_transfered_to FROM transfer t"
                + " LEFT JOIN dept_dict s ON s.dept_code = t.dept_stayed LEFT JOIN dept_dict o ON o.dept_code = t.dept_transfered_to WHERE 1 = 1");
            if (q.strPatientId != null) sb.Append(" AND t.patient_id = :patient_id");
            if (q.nVisitId != null) sb.Append(" AND t.visit_id = :visit_id");
            if (q.dtAdmissionDatetime != null) sb.Append(" AND t.admission_date_time = :admission_date_time");
            ISQLQuery s = Sql(sb.Append(" ORDER BY t.admission_date_time").ToString());
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            if (q.nVisitId != null) s.P("visit_id", q.nVisitId);
            if (q.dtAdmissionDatetime != null) s.P("admission_date_time", q.dtAdmissionDatetime);
            return Fill(clsList, s, r =>
            {
                IHDPatTransferInfo c = new IHDPatTransferInfo();
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.strDeptStayed = S(r, "dept_stayed");
                c.dtAdmissionDateTime = DT(r, "admission_date_time");
                c.dtDischargeDateTime = DT(r, "discharge_date_time");
                c.strDeptTransferedTo = S(r, "dept_transfered_to");
                c.strDoctorInCharge = S(r, "doctor_in_charge");
                c.strDeptNameStayed = S(r, "dept_name_stayed");
                c.strDeptNameTransferedTo = S(r, "dept_name_transfered_to");
                return c;
            });
        }
    }
}
