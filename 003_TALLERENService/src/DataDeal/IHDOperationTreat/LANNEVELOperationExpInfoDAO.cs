/*
 * Builds the browse view of one operation with its operation names, either a booked one from
 * operation_schedule or a performed one from operation_master. The two public methods differ only
 * in SQL text and hand it to ReadExpInfo. ReadExpInfo binds the three keys, maps the header row
 * and then loads the names into the list that matches the source. Both queries must therefore
 * expose the same column names.
 */
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationExpInfoDAO：数据访问
    /// </summary>
    public class LANNEVELOperationExpInfoDAO : DAOBase
    {
        public LANNEVELOperationExpInfoDAO(ISession session) : base(session) { }

        /// <summary>
        /// 手术预约的浏览信息（预约的手术名称在 clslistOperationAppoint）
        /// </summary>
        public int GetOperationScheduleInfo(string strPatientID, int nVisitID, int nOperID, ref IHDOperationExpInfo clsInfo)
        {
            // schedule_id and entered_by are aliased to oper_id and req_by, and operation_class
            // and oper_result_status are selected as NULL. This gives the same columns the shared
            // mapper reads from operation_master.
            return ReadExpInfo(true, Sql("SELECT schedule_id AS oper_id, schedule_date_time, operation_scale, NULL AS operation_class, surgeon,"
                + " req_date_time, entered_by AS req_by, NULL AS oper_result_status, anesthesia_method, anesthesia_doctor FROM operation_schedule"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :oper_id"), strPatientID, nVisitID, nOperID, ref clsInfo);
        }

        /// <summary>
        /// 已执行手术的浏览信息（手术名称在 clslistOperationExecuted）
        /// </summary>
        public int GetOperationExpInfo(string strPatientID, int nVisitID, int nOperID, ref IHDOperationExpInfo clsInfo)
        {
            return ReadExpInfo(false, Sql("SELECT oper_id, schedule_date_time, operation_scale, operation_class, surgeon, req_date_time, req_by,"
                + " oper_result_status, anesthesia_method, anesthesia_doctor FROM operation_master"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND oper_id = :oper_id"), strPatientID, nVisitID, nOperID, ref clsInfo);
        }

        /// <summary>
        /// bSchedule picks the fixed status, the name table and the list that is filled. clsQuery
        /// must use :patient_id, :visit_id and :oper_id, which are all bound here.
        /// </summary>
        private int ReadExpInfo(bool bSchedule, NHibernate.ISQLQuery clsQuery, string strPatientID, int nVisitID, int nOperID, ref IHDOperationExpInfo clsInfo)
        {
            // Header rows go to a local list so clsInfo is replaced only when one is found;
            // otherwise it stays as passed in and 0 is returned.
            List<IHDOperationExpInfo> clsList = new List<IHDOperationExpInfo>();
            int nCount = Fill(clsList, clsQuery.SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParam("oper_id", nOperID), clsRow =>
            {
                IHDOperationExpInfo clsOperationExpInfo = new IHDOperationExpInfo();
                clsOperationExpInfo.nOperID = ReadInt(clsRow, "oper_id");
                clsOperationExpInfo.dtScheduleDateTime = ReadDateTime(clsRow, "schedule_date_time");
                clsOperationExpInfo.strOperationScale = ReadString(clsRow, "operation_scale");
                clsOperationExpInfo.eOperationClass = ReadEnum<IHDEnumOperationClass>(clsRow, "operation_class");
                clsOperationExpInfo.strSurgeon = ReadString(clsRow, "surgeon");
                clsOperationExpInfo.dtReqDateTime = ReadDateTime(clsRow, "req_date_time");
                clsOperationExpInfo.strReqBy = ReadString(clsRow, "req_by");
                // For schedules the NULL status column is not read, and the status is set to
                // SCHEDULED.
                clsOperationExpInfo.eOperResultStatus = bSchedule ? IHDEnumOperationResultStatus.SCHEDULED : ReadEnum<IHDEnumOperationResultStatus>(clsRow, "oper_result_status");
                clsOperationExpInfo.strAnesthesiaMethod = ReadString(clsRow, "anesthesia_method");
                clsOperationExpInfo.strAnesthesiaDoctor = ReadString(clsRow, "anesthesia_doctor");
                // Both lists start empty, so the one this source does not use is empty rather than
                // null.
                clsOperationExpInfo.clslistOperationAppoint = new IHDOperationAppointList();
                clsOperationExpInfo.clslistOperationExecuted = new IHDOperationExecutedList();
                return clsOperationExpInfo;
            });
            if (nCount > 0)
            {
                // clsInfo must be set before the loop below, because the names are added to its
                // lists.
                clsInfo = clsList[0];
                // Scheduled names match on schedule_id and performed names on oper_id. Both are
                // bound to the same :oper_id parameter and ordered by operation_no.
                string strNames = bSchedule
                    ? "SELECT operation_no, operation FROM scheduled_operation_name WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :oper_id ORDER BY operation_no"
                    : "SELECT operation_no, operation FROM operation_name WHERE patient_id = :patient_id AND visit_id = :visit_id AND oper_id = :oper_id ORDER BY operation_no";
                // Select returns raw rows here instead of using Fill, since each row goes to one
                // of two lists.
                IList<System.Collections.IDictionary> listName = Select(Sql(strNames).SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParam("oper_id", nOperID));
                foreach (System.Collections.IDictionary clsRow in listName)
                {
                    if (bSchedule)
                    {
                        IHDOperationAppoint clsOperationAppoint = new IHDOperationAppoint();
                        clsOperationAppoint.nItemNo = ReadInt(clsRow, "operation_no");
                        clsOperationAppoint.strOperation = ReadString(clsRow, "operation");
                        clsInfo.clslistOperationAppoint.Add(clsOperationAppoint);
                    }
                    else
                    {
                        IHDOperationExecuted clsOperationExecuted = new IHDOperationExecuted();
                        clsOperationExecuted.nItemNo = ReadInt(clsRow, "operation_no");
                        clsOperationExecuted.strOperation = ReadString(clsRow, "operation");
                        clsInfo.clslistOperationExecuted.Add(clsOperationExecuted);
                    }
                }
            }
            // The result counts header rows only; for example, one header with three names returns
            // 1.
            return nCount;
        }
    }
}
