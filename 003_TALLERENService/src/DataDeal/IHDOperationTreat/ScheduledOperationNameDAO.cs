/*
 * Writes to and clears scheduled_operation_name. The insert adds one row per call, and the delete
 * removes every row of one schedule, matched by patient, visit and schedule ID. Both return
 * Execute's result.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// ScheduledOperationNameDAO：数据访问
    /// </summary>
    public class ScheduledOperationNameDAO : DAOBase
    {
        public ScheduledOperationNameDAO(ISession session) : base(session) { }

        /// <summary>
        /// 插入手术预约的一个手术名称
        /// </summary>
        public int InsertScheduledOperationName(IHDScheduleOperationName clsScheduleOperationName)
        {
            // There are six named parameters, one per listed column, each bound exactly once in
            // the SetParam chain. Adding a column means extending the column list, the VALUES list
            // and this chain together.
            return Execute(Sql("INSERT INTO scheduled_operation_name (patient_id, visit_id, schedule_id, operation_no, operation, operation_scale)"
                + " VALUES (:patient_id, :visit_id, :schedule_id, :operation_no, :operation, :operation_scale)")
                .SetParam("patient_id", clsScheduleOperationName.strPatientID).SetParam("visit_id", clsScheduleOperationName.nVisitID).SetParam("schedule_id", clsScheduleOperationName.nScheduleID).SetParam("operation_no", clsScheduleOperationName.nOperationNo)
                .SetParam("operation", clsScheduleOperationName.strOperation).SetParam("operation_scale", clsScheduleOperationName.strOperationScale));
        }

        /// <summary>
        /// 删除手术预约的全部手术名称
        /// </summary>
        public int DeleteOperationScheduleName(string strPatientID, int nVisitID, int nScheduleID)
        {
            // Matching patient, visit and schedule together removes only that schedule's rows,
            // however many operation numbers it holds. Other schedules of the same visit stay.
            return Execute(Sql("DELETE FROM scheduled_operation_name WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParam("schedule_id", nScheduleID));
        }
    }
}
