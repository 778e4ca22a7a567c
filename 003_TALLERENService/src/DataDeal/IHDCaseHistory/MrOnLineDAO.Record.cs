using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class MrOnLineDAO
    {
        /// <summary>
        /// 插入一条病案在线记录
        /// </summary>
        public int InsertMROnLine(IHDMROnLine c)
        {
            return Execute(Sql("INSERT INTO mr_on_line (patient_id, visit_id, mr_online_status, request_doctor_id, request_date_time)"
                + " VALUES (:patient_id, :visit_id, :status, :doctor, :request_date_time)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("status", c.eStatus)
                .P("doctor", c.strRequestDoctorID).P("request_date_time", c.dtRequestDateTime));
        }

        /// <summary>
        /// 改病人就诊的病案在线记录的申请医生，状态与申请时间为 null 时保持原值
        /// </summary>
        public int UpdateMROnLine(IHDMROnLine c, string strRequestDoctorID)
        {
            return Execute(Sql("UPDATE mr_on_line SET request_doctor_id = :doctor, mr_online_status = COALESCE(:status, mr_online_status),"
                + " request_date_time = COALESCE(:request_date_time, request_date_time) WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("doctor", strRequestDoctorID).P("status", c.eStatus).P("request_date_time", c.dtRequestDateTime)
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID));
        }

        /// <summary>
        /// 删除病人就诊的病案在线记录，给了申请医生时按其过滤
        /// </summary>
        public int DeleteMROnLine(string strPatientId, int nVisitId, string strRequestDoctorId)
        {
            bool bDoctor = !string.IsNullOrEmpty(strRequestDoctorId);
            ISQLQuery s = Sql("DELETE FROM mr_on_line WHERE patient_id = :patient_id AND visit_id = :visit_id" + (bDoctor ? " AND request_doctor_id = :doctor" : ""))
                .P("patient_id", strPatientId).P("visit_id", nVisitId);
            if (bDoctor) s.P("doctor", strRequestDoctorId);
            return Execute(s);
        }

        /// <summary>
        /// 病案在线记录：按病人、就诊、申请医生
        /// </summary>
        public int GetMROnLineStatus(IHDMROnLineQry q, ref IHDMROnLineList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM mr_on_line WHERE 1 = 1");
            if (q.strPatientId != null) sb.Append(" AND patient_id = :patient_id");
            if (q.nVisitId != null) sb.Append(" AND visit_id = :visit_id");
            if (q.strRequestDoctorId != null) sb.Append(" AND request_doctor_id = :doctor");
            ISQLQuery s = Sql(sb.Append(" ORDER BY patient_id, visit_id, request_date_time").ToString());
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            if (q.nVisitId != null) s.P("visit_id", q.nVisitId);
            if (q.strRequestDoctorId != null) s.P("doctor", q.strRequestDoctorId);
            return Fill(clsList, s, r =>
            {
                IHDMROnLine c = new IHDMROnLine();
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.eStatus = E<IHDEnumMROnLineStatus>(r, "mr_online_status");
                c.strRequestDoctorID = S(r, "request_doctor_id");
                c.dtRequestDateTime = DT(r, "request_date_time");
                return c;
            });
        }
    }
}
