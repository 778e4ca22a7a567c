using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class LANNEVELOperationExpInfoDAO
    {
        /// <summary>
        /// 手术预约的浏览信息（预约的手术名称在 clslistOperationAppoint）
        /// </summary>
        public int GetOperationScheduleInfo(string strPatientID, int nVisitID, int nOperID, ref IHDOperationExpInfo clsInfo)
        {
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

        private int ReadExpInfo(bool bSchedule, NHibernate.ISQLQuery s, string strPatientID, int nVisitID, int nOperID, ref IHDOperationExpInfo clsInfo)
        {
            List<IHDOperationExpInfo> clsList = new List<IHDOperationExpInfo>();
            int n = Fill(clsList, s.P("patient_id", strPatientID).P("visit_id", nVisitID).P("oper_id", nOperID), r =>
            {
                IHDOperationExpInfo c = new IHDOperationExpInfo();
                c.nOperID = N(r, "oper_id");
                c.dtScheduleDateTime = DT(r, "schedule_date_time");
                c.strOperationScale = S(r, "operation_scale");
                c.eOperationClass = E<IHDEnumOperationClass>(r, "operation_class");
                c.strSurgeon = S(r, "surgeon");
                c.dtReqDateTime = DT(r, "req_date_time");
                c.strReqBy = S(r, "req_by");
                c.eOperResultStatus = bSchedule ? IHDEnumOperationResultStatus.SCHEDULED : E<IHDEnumOperationResultStatus>(r, "oper_result_status");
                c.strAnesthesiaMethod = S(r, "anesthesia_method");
                c.strAnesthesiaDoctor = S(r, "anesthesia_doctor");
                c.clslistOperationAppoint = new IHDOperationAppointList();
                c.clslistOperationExecuted = new IHDOperationExecutedList();
                return c;
            });
            if (n > 0)
            {
                clsInfo = clsList[0];
                string strNames = bSchedule
                    ? "SELECT operation_no, operation FROM scheduled_operation_name WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :oper_id ORDER BY operation_no"
                    : "SELECT operation_no, operation FROM operation_name WHERE patient_id = :patient_id AND visit_id = :visit_id AND oper_id = :oper_id ORDER BY operation_no";
                IList<System.Collections.IDictionary> listName = Select(Sql(strNames).P("patient_id", strPatientID).P("visit_id", nVisitID).P("oper_id", nOperID));
                foreach (System.Collections.IDictionary r in listName)
                {
                    if (bSchedule)
                    {
                        IHDOperationAppoint a = new IHDOperationAppoint();
                        a.nItemNo = N(r, "operation_no");
                        a.strOperation = S(r, "operation");
                        clsInfo.clslistOperationAppoint.Add(a);
                    }
                    else
                    {
                        IHDOperationExecuted e = new IHDOperationExecuted();
                        e.nItemNo = N(r, "operation_no");
                        e.strOperation = S(r, "operation");
                        clsInfo.clslistOperationExecuted.Add(e);
                    }
                }
            }
            return n;
        }
    }
}
