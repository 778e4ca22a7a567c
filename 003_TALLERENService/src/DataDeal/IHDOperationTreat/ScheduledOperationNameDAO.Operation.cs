using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class ScheduledOperationNameDAO
    {
        /// <summary>
        /// 插入手术预约的一个手术名称
        /// </summary>
        public int InsertScheduledOperationName(IHDScheduleOperationName c)
        {
            return Execute(Sql("INSERT INTO scheduled_operation_name (patient_id, visit_id, schedule_id, operation_no, operation, operation_scale)"
                + " VALUES (:patient_id, :visit_id, :schedule_id, :operation_no, :operation, :operation_scale)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("schedule_id", c.nScheduleID).P("operation_no", c.nOperationNo)
                .P("operation", c.strOperation).P("operation_scale", c.strOperationScale));
        }

        /// <summary>
        /// 删除手术预约的全部手术名称
        /// </summary>
        public int DeleteOperationScheduleName(string strPatientID, int nVisitID, int nScheduleID)
        {
            return Execute(Sql("DELETE FROM scheduled_operation_name WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id")
                .P("patient_id", strPatientID).P("visit_id", nVisitID).P("schedule_id", nScheduleID));
        }
    }
}
