using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class TransferDAO
    {
        /// <summary>
        /// 记一条在科（转科）记录
        /// </summary>
        public int InsertPatTransferInfo(IHDPatTransferInfo c)
        {
            return Execute(Sql("INSERT INTO transfer (patient_id, visit_id, dept_stayed, admission_date_time, discharge_date_time,"
                + " dept_transfered_to, doctor_in_charge, doctor_dept) VALUES (:patient_id, :visit_id, :dept_stayed, :admission_date_time,"
                + " :discharge_date_time, :dept_transfered_to, :doctor_in_charge, :doctor_dept)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("dept_stayed", c.strDeptStayed)
                .P("admission_date_time", c.dtAdmissionDateTime).P("discharge_date_time", c.dtDischargeDateTime)
                .P("dept_transfered_to", c.strDeptTransferedTo).P("doctor_in_charge", c.strDoctorInCharge).P("doctor_dept", c.strDoctorDept));
        }

        /// <summary>
        /// 条件：病人、住院次，及给了的入科时间、所在科室
        /// </summary>
        private static string Where(IHDPatTransferInfo c)
        {
            StringBuilder sb = new StringBuilder(" WHERE patient_id = :k_patient_id AND visit_id = :k_visit_id");
            if (c.dtAdmissionDateTime != null) sb.Append(" AND admission_date_time = :k_admission_date_time");
            if (c.strDeptStayed != null) sb.Append(" AND dept_stayed = :k_dept_stayed");
            return sb.ToString();
        }

        private static ISQLQuery Keys(ISQLQuery s, IHDPatTransferInfo c)
        {
            s.P("k_patient_id", c.strPatientID).P("k_visit_id", c.nVisitID);
            if (c.dtAdmissionDateTime != null) s.P("k_admission_date_time", c.dtAdmissionDateTime);
            if (c.strDeptStayed != null) s.P("k_dept_stayed", c.strDeptStayed);
            return s;
        }

        /// <summary>
        /// 把 clsOld 所指的在科记录改成 clsNew 的科室、入出科时间、转向科室与经治医生
        /// </summary>
        public int UpdatePatTransferInfo(IHDPatTransferInfo clsOld, IHDPatTransferInfo clsNew)
        {
            ISQLQuery s = Sql("UPDATE transfer SET dept_stayed = :dept_stayed, admission_date_time = :admission_date_time,"
                + " discharge_date_time = :discharge_date_time, dept_transfered_to = :dept_transfered_to, doctor_in_charge = :doctor_in_charge"
                + Where(clsOld));
            s.P("dept_stayed", clsNew.strDeptStayed).P("admission_date_time", clsNew.dtAdmissionDateTime)
                .P("discharge_date_time", clsNew.dtDischargeDateTime).P("dept_transfered_to", clsNew.strDeptTransferedTo)
                .P("doctor_in_charge", clsNew.strDoctorInCharge);
            return Execute(Keys(s, clsOld));
        }

        /// <summary>
        /// 删一条在科记录
        /// </summary>
        public int DeletePatTransferInfo(IHDPatTransferInfo c)
        {
            return Execute(Keys(Sql("DELETE FROM transfer" + Where(c)), c));
        }

        /// <summary>
        /// 病人本次住院最近一条在科记录；bOut 时只看已出科的（按出科时间）
        /// </summary>
        public int GetPatLastTransferInfo(bool bOut, ref IHDPatTransferInfo c)
        {
            IList<IDictionary> list = Select(Sql("SELECT t.*, d.dept_name AS dept_name_stayed, d2.dept_name AS dept_name_transfered_to FROM transfer t"
                + " LEFT JOIN dept_dict d ON d.dept_code = t.dept_stayed LEFT JOIN dept_dict d2 ON d2.dept_code = t.dept_transfered_to"
                + " WHERE t.patient_id = :patient_id AND t.visit_id = :visit_id"
                + (bOut ? " AND t.discharge_date_time IS NOT NULL ORDER BY t.discharge_date_time DESC" : " ORDER BY t.admission_date_time DESC")
                + " LIMIT 1").P("patient_id", c.strPatientID).P("visit_id", c.nVisitID));
            if (list.Count > 0)
            {
                IDictionary r = list[0];
                c.strDeptStayed = S(r, "dept_stayed");
                c.strDeptNameStayed = S(r, "dept_name_stayed");
                c.dtAdmissionDateTime = DT(r, "admission_date_time");
                c.dtDischargeDateTime = DT(r, "discharge_date_time");
                c.strDeptTransferedTo = S(r, "dept_transfered_to");
                c.strDeptNameTransferedTo = S(r, "dept_name_transfered_to");
                c.strDoctorInCharge = S(r, "doctor_in_charge");
                c.strDoctorDept = S(r, "doctor_dept");
            }
            return list.Count;
        }
    }
}
