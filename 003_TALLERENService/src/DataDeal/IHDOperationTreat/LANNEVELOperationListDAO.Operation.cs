using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class LANNEVELOperationListDAO
    {
        /// <summary>
        /// 已执行的手术（全部或一页）
        /// </summary>
        public int GetPatOperOrderList(int nPageIndex, int nPageSize, IHDPatOperationQry q, ref IHDOperationList clsList)
        {
            return SearchOperation(false, q, nPageIndex, nPageSize, "t.schedule_date_time, t.patient_id, t.visit_id, t.oper_id", clsList, (r, c) => c);
        }

        /// <summary>
        /// 手术预约（全部或一页）
        /// </summary>
        public int GetPatScheduleOperOrderList(int nPageIndex, int nPageSize, IHDPatOperationQry q, ref IHDOperationList clsList)
        {
            return SearchOperation(true, q, nPageIndex, nPageSize, "t.schedule_date_time, t.patient_id, t.visit_id, t.oper_id", clsList, (r, c) => c);
        }

        /// <summary>
        /// 符合条件的手术（bSchedule 为真时是手术预约）个数
        /// </summary>
        public int CountOperation(bool bSchedule, IHDPatOperationQry q)
        {
            StringBuilder sb = new StringBuilder("SELECT count(*) FROM " + (bSchedule ? SCHEDULE_TABLE : MASTER_TABLE) + " t");
            sb.Append(" LEFT JOIN pats_in_hospital h ON h.patient_id = t.patient_id AND h.visit_id = t.visit_id WHERE 1 = 1");
            return Convert.ToInt32(Scalar(BindQry(Sql(AppendQry(sb, q).ToString()), q)));
        }

        private const string MASTER_TABLE = "operation_master";
        private const string SCHEDULE_TABLE = "(SELECT s.*, s.schedule_id AS oper_id FROM operation_schedule s)";

        /// <summary>
        /// 查手术或手术预约（nPageIndex 为 0 时不分页），每行经 fnWrap 加入 list，返回行数
        /// </summary>
        public int SearchOperation<T>(bool bSchedule, IHDPatOperationQry q, int nPageIndex, int nPageSize, string strOrderBy,
            List<T> list, Func<IDictionary, IHDOperation, T> fnWrap)
        {
            StringBuilder sb = new StringBuilder("SELECT t.*, m.name, m.sex, m.date_of_birth, m.inp_no, h.bed_no AS pat_bed_no, h.diagnosis,"
                + " b.bed_label, ds.dept_name AS dept_stayed_name, dr.dept_name AS operation_room_name, dd.dept_name AS operation_dept_name"
                + " FROM " + (bSchedule ? SCHEDULE_TABLE : MASTER_TABLE) + " t"
                + " LEFT JOIN pat_master_index m ON m.patient_id = t.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = t.patient_id AND h.visit_id = t.visit_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no"
                + " LEFT JOIN dept_dict ds ON ds.dept_code = t.dept_stayed LEFT JOIN dept_dict dr ON dr.dept_code = t.operating_room"
                + " LEFT JOIN dept_dict dd ON dd.dept_code = t.operating_dept WHERE 1 = 1");
            AppendQry(sb, q).Append(" ORDER BY " + strOrderBy);
            if (nPageIndex > 0)
            {
                sb.Append(" LIMIT :page_size OFFSET :page_offset");
            }
            ISQLQuery s = BindQry(Sql(sb.ToString()), q);
            if (nPageIndex > 0)
            {
                s.P("page_size", nPageSize).P("page_offset", (nPageIndex - 1) * nPageSize);
            }
            return Fill(list, s, r => fnWrap(r, ReadOperation(r, bSchedule)));
        }

        private static StringBuilder AppendQry(StringBuilder sb, IHDPatOperationQry q)
        {
            if (q.strPatientID != null) sb.Append(" AND t.patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND t.visit_id = :visit_id");
            if (q.nOperID != null) sb.Append(" AND t.oper_id = :oper_id");
            if (q.dtScheduledDateTimeFrom != null) sb.Append(" AND t.schedule_date_time >= :date_from");
            if (q.dtScheduledDateTimeTo != null) sb.Append(" AND t.schedule_date_time <= :date_to");
            if (q.strOperatingRoom != null) sb.Append(" AND t.operating_room = :operating_room");
            if (q.strSurgeon != null) sb.Append(" AND t.surgeon = :surgeon");
            if (q.strDeptCode != null) sb.Append(" AND t.dept_stayed = :dept_code");
            if (q.strListDeptStayed != null && q.strListDeptStayed.Count > 0) sb.Append(" AND t.dept_stayed IN (:depts)");
            if (q.strWardCode != null) sb.Append(" AND h.ward_code = :ward_code");
            return sb;
        }

        private static ISQLQuery BindQry(ISQLQuery s, IHDPatOperationQry q)
        {
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.nOperID != null) s.P("oper_id", q.nOperID);
            if (q.dtScheduledDateTimeFrom != null) s.P("date_from", q.dtScheduledDateTimeFrom);
            if (q.dtScheduledDateTimeTo != null) s.P("date_to", q.dtScheduledDateTimeTo);
            if (q.strOperatingRoom != null) s.P("operating_room", q.strOperatingRoom);
            if (q.strSurgeon != null) s.P("surgeon", q.strSurgeon);
            if (q.strDeptCode != null) s.P("dept_code", q.strDeptCode);
            if (q.strListDeptStayed != null && q.strListDeptStayed.Count > 0) s.SetParameterList("depts", q.strListDeptStayed);
            if (q.strWardCode != null) s.P("ward_code", q.strWardCode);
            return s;
        }

        /// <summary>
        /// 读一行手术（手术预约的状态为 SCHEDULED），连同其手术名称
        /// </summary>
        private IHDOperation ReadOperation(IDictionary r, bool bSchedule)
        {
            IHDOperation c = new IHDOperation();
            c.strPatientID = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.nOperID = N(r, "oper_id");
            c.strDeptStayed = S(r, "dept_stayed");
            c.dtScheduleDateTime = DT(r, "schedule_date_time");
            c.strOperatingRoom = S(r, "operating_room");
            c.strOperatingRoomNo = S(r, "operating_room_no");
            c.nSequence = N(r, "sequence");
            c.strDiagBeforeOperation = S(r, "diag_before_operation");
            c.strPatientCondition = S(r, "patient_condition");
            c.strOperationScale = S(r, "operation_scale");
            c.strDiagAfterOperation = S(r, "diag_after_operation");
            c.eEmergencyIndicator = E<IHDEnumEmergencyIndicator>(r, "emergency_indicator");
            c.eIsolationIndicator = E<IHDEnumIsolationIndicator>(r, "isolation_indicator");
            c.eOperationClass = E<IHDEnumOperationClass>(r, "operation_class");
            c.strOperatingDept = S(r, "operating_dept");
            c.strSurgeon = S(r, "surgeon");
            c.strFirstAssistant = S(r, "first_assistant");
            c.strSecondAssistant = S(r, "second_assistant");
            c.strThirdAssistant = S(r, "third_assistant");
            c.strFourthAssistant = S(r, "fourth_assistant");
            c.strAnesthesiaMethod = S(r, "anesthesia_method");
            c.strAnesthesiaDoctor = S(r, "anesthesia_doctor");
            c.strAnesthesiaAssistant = S(r, "anesthesia_assistant");
            c.strBloodTranDoctor = S(r, "blood_tran_doctor");
            c.strFirstOperationNurse = S(r, "first_operation_nurse");
            c.strSecondOperationNurse = S(r, "second_operation_nurse");
            c.strFirstSupplyNurse = S(r, "first_supply_nurse");
            c.strSecondSupplyNurse = S(r, "second_supply_nurse");
            c.strNotesOnOperation = S(r, "notes_on_operation");
            c.dtReqDateTime = DT(r, "req_date_time");
            c.strReqBy = bSchedule ? S(r, "entered_by") : S(r, "req_by");
            c.eOperResultStatus = bSchedule ? IHDEnumOperationResultStatus.SCHEDULED : E<IHDEnumOperationResultStatus>(r, "oper_result_status");
            c.eNurseShiftIndicator = E<IHDEnumNurseShiftIndicator>(r, "nurse_shift_indicator");
            c.dtArriveDateTime = DT(r, "arrive_date_time");
            c.dtStartDateTime = DT(r, "start_date_time");
            c.dtEndDateTime = DT(r, "end_date_time");
            c.dtAnesStartDateTime = DT(r, "anes_start_date_time");
            c.dtReturnDateTime = DT(r, "return_date_time");
            c.eSatisfactionDegree = E<IHDEnumSatisfactionDegree>(r, "satisfaction_degree");
            c.eSmoothIndicator = E<IHDEnumSmoothIndicator>(r, "smooth_indicator");
            c.nInFluidsAmount = N(r, "in_fluids_amount");
            c.nOutFluidsAmount = N(r, "out_fluids_amount");
            c.nBloodLossed = N(r, "blood_lossed");
            c.nBloodTransfered = N(r, "blood_transfered");
            c.strDeptStayedName = S(r, "dept_stayed_name");
            c.strOperationRoomName = S(r, "operation_room_name");
            c.strOperationDeptName = S(r, "operation_dept_name");
            c.nBedNo = N(r, "bed_no");
            c.clsListOperationName = new IHDOperationNameList();
            ISQLQuery s = bSchedule
                ? Sql("SELECT schedule_id AS oper_id, operation_no, operation, NULL AS operation_code, operation_scale, NULL AS wound_grade"
                    + " FROM scheduled_operation_name WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :oper_id ORDER BY operation_no")
                : Sql("SELECT oper_id, operation_no, operation, operation_code, operation_scale, wound_grade"
                    + " FROM operation_name WHERE patient_id = :patient_id AND visit_id = :visit_id AND oper_id = :oper_id ORDER BY operation_no");
            Fill(c.clsListOperationName, s.P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("oper_id", c.nOperID), n =>
            {
                IHDOperationName o = new IHDOperationName();
                o.strPatientID = c.strPatientID;
                o.nVisitID = c.nVisitID;
                o.nOperID = N(n, "oper_id");
                o.nOperationNo = N(n, "operation_no");
                o.strOperation = S(n, "operation");
                o.strOperationCode = S(n, "operation_code");
                o.strOperatonScale = S(n, "operation_scale");
                o.strWoundGrade = S(n, "wound_grade");
                return o;
            });
            return c;
        }
    }
}
