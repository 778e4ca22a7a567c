namespace DataDeal.IHDEventIndex
{
    public partial class ActIndexDAO
    {
        /// <summary>
        /// 病人尚未进入活动索引的检查记录写入 act_index，返回写入的行数
        /// </summary>
        public int ImportHistoryData(string strPatientID)
        {
            return Execute(Sql("INSERT INTO act_index (act_class_code, act_code, act_depict, act_time, subject_id, visit_id, visit_date, act_status_code)"
                + " SELECT 'EXAM', m.exam_no, m.exam_class, m.req_date_time, m.patient_id, m.visit_id, m.visit_date, chr(m.result_status) FROM exam_master m"
                + " WHERE m.patient_id = :patient_id AND NOT EXISTS (SELECT 1 FROM act_index a WHERE a.act_class_code = 'EXAM' AND a.act_code = m.exam_no)")
                .P("patient_id", strPatientID));
        }
    }
}
