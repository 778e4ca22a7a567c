/*
 * Copies a patient's examinations from exam_master into the act_index activity index with one
 * INSERT ... SELECT statement, skipping exams that are already indexed.
 */
using System.Configuration;
using NHibernate;

namespace DataDeal.IHDEventIndex
{
    /// <summary>
    /// ActIndexDAO：数据访问
    /// </summary>
    public class ActIndexDAO : DAOBase
    {
        public ActIndexDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人尚未进入活动索引的检查记录写入 act_index（序号取 act_index_serial_no_seq，院区为本院 LocalHospital，
        /// 病人ID同时是院区病人标识，检查状态记在 exam_state），返回写入的行数
        /// </summary>
        public int ImportHistoryData(string strPatientID)
        {
            // The NOT EXISTS test keys on class 'EXAM' and exam number only, so calling again for
            // the same patient adds just the exams indexed since the last call. If the
            // LocalHospital setting is absent, AppSettings yields null and hospital_code is
            // written as null.
            return Execute(Sql("INSERT INTO act_index (serial_no, act_class_code, act_code, act_depict, act_time, hospital_code, pat_id, pat_local_id, visit_id,"
                + " visit_date_time, exam_state) SELECT nextval('act_index_serial_no_seq'), 'EXAM', m.exam_no, m.exam_class, m.req_date_time, :hospital_code,"
                + " m.patient_id, m.patient_id, m.visit_id, m.visit_date, chr(m.result_status) FROM exam_master m"
                + " WHERE m.patient_id = :patient_id AND NOT EXISTS (SELECT 1 FROM act_index a WHERE a.act_class_code = 'EXAM' AND a.act_code = m.exam_no)")
                .SetParam("patient_id", strPatientID).SetParam("hospital_code", ConfigurationManager.AppSettings["LocalHospital"]));
        }
    }
}
