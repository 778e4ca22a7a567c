/*
 * Maintains mr_on_line, which holds a per-visit online status and requesting doctor for medical
 * records; the in-hospital record query also left-joins it. Insert writes all five columns. Update
 * always replaces the requesting doctor with a separate argument and keeps status and request time
 * when those are null. Delete can be narrowed to one doctor. The read filters on whichever query
 * fields are non-null.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrOnLineDAO：数据访问
    /// </summary>
    public class MrOnLineDAO : DAOBase, IMrOnLineDAO
    {
        public MrOnLineDAO(ISession session) : base(session) { }

        /// <summary>
        /// 插入一条病案在线记录
        /// </summary>
        public int InsertMROnLine(IHDMROnLine clsMROnLine)
        {
            // The placeholders :status and :doctor differ from their column names, so the SetParam
            // keys must use the placeholder names.
            return Execute(Sql("INSERT INTO mr_on_line (patient_id, visit_id, mr_online_status, request_doctor_id, request_date_time)"
                + " VALUES (:patient_id, :visit_id, :status, :doctor, :request_date_time)")
                .SetParam("patient_id", clsMROnLine.strPatientID).SetParam("visit_id", clsMROnLine.nVisitID).SetParam("status", clsMROnLine.eStatus)
                .SetParam("doctor", clsMROnLine.strRequestDoctorID).SetParam("request_date_time", clsMROnLine.dtRequestDateTime));
        }

        /// <summary>
        /// 改病人就诊的病案在线记录的申请医生，状态与申请时间为 null 时保持原值
        /// </summary>
        public int UpdateMROnLine(IHDMROnLine clsMROnLine, string strRequestDoctorID)
        {
            // The doctor comes from the strRequestDoctorID argument, not from clsMROnLine, and is
            // not wrapped in COALESCE, so whatever is passed is written; only status and request
            // time fall back to the stored values.
            return Execute(Sql("UPDATE mr_on_line SET request_doctor_id = :doctor, mr_online_status = COALESCE(:status, mr_online_status),"
                + " request_date_time = COALESCE(:request_date_time, request_date_time) WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("doctor", strRequestDoctorID).SetParam("status", clsMROnLine.eStatus).SetParam("request_date_time", clsMROnLine.dtRequestDateTime)
                .SetParam("patient_id", clsMROnLine.strPatientID).SetParam("visit_id", clsMROnLine.nVisitID));
        }

        /// <summary>
        /// 删除病人就诊的病案在线记录，给了申请医生时按其过滤
        /// </summary>
        public int DeleteMROnLine(string strPatientId, int nVisitId, string strRequestDoctorId)
        {
            // Null and empty both mean no doctor filter, unlike GetMROnLineStatus, where only null
            // does. For example, ("P1", 1, "") deletes every mr_on_line row for that visit.
            bool bDoctor = !string.IsNullOrEmpty(strRequestDoctorId);
            ISQLQuery clsQuery = Sql("DELETE FROM mr_on_line WHERE patient_id = :patient_id AND visit_id = :visit_id" + (bDoctor ? " AND request_doctor_id = :doctor" : ""))
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId);
            // The doctor is bound only when its condition was appended.
            if (bDoctor)
            {
                clsQuery.SetParam("doctor", strRequestDoctorId);
            }
            return Execute(clsQuery);
        }

        /// <summary>
        /// 病案在线记录：按病人、就诊、申请医生
        /// </summary>
        public int GetMROnLineStatus(IHDMROnLineQry clsMROnLineQry, ref IHDMROnLineList clsList)
        {
            // "WHERE 1 = 1" lets each optional filter start with AND; if all three query fields
            // are null, every row is returned.
            StringBuilder sb = new StringBuilder("SELECT * FROM mr_on_line WHERE 1 = 1");
            if (clsMROnLineQry.strPatientId != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsMROnLineQry.nVisitId != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsMROnLineQry.strRequestDoctorId != null)
            {
                sb.Append(" AND request_doctor_id = :doctor");
            }
            // Results are grouped by patient and visit, oldest request first.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY patient_id, visit_id, request_date_time").ToString());
            // These binds must use the same null tests as the appends above.
            if (clsMROnLineQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsMROnLineQry.strPatientId);
            }
            if (clsMROnLineQry.nVisitId != null)
            {
                clsQuery.SetParam("visit_id", clsMROnLineQry.nVisitId);
            }
            if (clsMROnLineQry.strRequestDoctorId != null)
            {
                clsQuery.SetParam("doctor", clsMROnLineQry.strRequestDoctorId);
            }
            // Each row becomes a new IHDMROnLine in the caller's list, and the value Fill returns
            // is passed back.
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDMROnLine clsMROnLine = new IHDMROnLine();
                clsMROnLine.strPatientID = ReadString(clsRow, "patient_id");
                clsMROnLine.nVisitID = ReadInt(clsRow, "visit_id");
                clsMROnLine.eStatus = ReadEnum<IHDEnumMROnLineStatus>(clsRow, "mr_online_status");
                clsMROnLine.strRequestDoctorID = ReadString(clsRow, "request_doctor_id");
                clsMROnLine.dtRequestDateTime = ReadDateTime(clsRow, "request_date_time");
                return clsMROnLine;
            });
        }
    }
}
