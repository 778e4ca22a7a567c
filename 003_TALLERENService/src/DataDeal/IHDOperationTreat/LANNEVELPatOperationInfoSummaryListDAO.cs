/*
 * Reads the operations performed in one hospital visit by joining each operation_master record
 * with its operation_name rows on patient, visit and operation id. An operation with several names
 * yields several rows, and each of these rows repeats the master's surgeon, assistants,
 * anaesthesia details and start time. Rows arrive ordered by operation id and then by name number,
 * and Fill maps them into the caller's list.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperationInfoSummaryListDAO：数据访问
    /// </summary>
    public class LANNEVELPatOperationInfoSummaryListDAO : DAOBase
    {
        public LANNEVELPatOperationInfoSummaryListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 一次住院已执行的手术，每个手术名称一行（按手术、名称序号排序）
        /// </summary>
        public int GetPatOperInfoSummary(string strPatientID, int nVisitID, ref IHDPatOperationInfoSummaryList clsList)
        {
            // This is an inner join, so a master record with no operation_name rows does not
            // appear at all.
            return Fill(clsList, Sql("SELECT m.patient_id, m.visit_id, m.oper_id, n.operation_no, n.operation, n.operation_code, n.operation_scale,"
                + " n.wound_grade, m.surgeon, m.first_assistant, m.second_assistant, m.anesthesia_doctor, m.anesthesia_method, m.start_date_time"
                + " FROM operation_master m JOIN operation_name n ON n.patient_id = m.patient_id AND n.visit_id = m.visit_id AND n.oper_id = m.oper_id"
                + " WHERE m.patient_id = :patient_id AND m.visit_id = :visit_id ORDER BY m.oper_id, n.operation_no")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID), clsRow =>
            {
                IHDPatOperationInfoSummary clsPatOperationInfoSummary = new IHDPatOperationInfoSummary();
                clsPatOperationInfoSummary.strPatientID = ReadString(clsRow, "patient_id");
                clsPatOperationInfoSummary.nVisitID = ReadInt(clsRow, "visit_id");
                // oper_id groups the rows of one operation and operation_no orders its names: an
                // operation 2 with names 1 and 2 gives rows (2,1) and (2,2), after every row of
                // operation 1.
                clsPatOperationInfoSummary.nOperationID = ReadInt(clsRow, "oper_id");
                clsPatOperationInfoSummary.nOperationNo = ReadInt(clsRow, "operation_no");
                clsPatOperationInfoSummary.strOperation = ReadString(clsRow, "operation");
                clsPatOperationInfoSummary.strOperationCode = ReadString(clsRow, "operation_code");
                clsPatOperationInfoSummary.strOperationScale = ReadString(clsRow, "operation_scale");
                clsPatOperationInfoSummary.strWoundGrade = ReadString(clsRow, "wound_grade");
                clsPatOperationInfoSummary.strSurgeon = ReadString(clsRow, "surgeon");
                clsPatOperationInfoSummary.strFirstAssistant = ReadString(clsRow, "first_assistant");
                clsPatOperationInfoSummary.strSecondAssistant = ReadString(clsRow, "second_assistant");
                clsPatOperationInfoSummary.strAnesthesiaDoctor = ReadString(clsRow, "anesthesia_doctor");
                // The anesthesia_method column is stored in strAnaesthesiaMethod, which is spelled
                // differently from the column.
                clsPatOperationInfoSummary.strAnaesthesiaMethod = ReadString(clsRow, "anesthesia_method");
                clsPatOperationInfoSummary.dtOperationStartDate = ReadDateTime(clsRow, "start_date_time");
                return clsPatOperationInfoSummary;
            });
        }
    }
}
