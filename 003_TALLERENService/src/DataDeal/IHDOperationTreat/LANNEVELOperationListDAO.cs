/*
 * Reads inpatient operations through NHibernate native SQL, either performed ones from
 * operation_master or scheduled ones from operation_schedule, along one shared query path. The
 * public list methods and CountOperation pass a source flag and an IHDPatOperationQry. AppendQry
 * writes a WHERE clause for each non-null filter and BindQry binds the matching parameter, so the
 * two must stay in step. SearchOperation joins patient, bed and department names, can page the
 * rows, and turns each row into an IHDOperation through ReadOperation, which runs a further query
 * for that operation's names. Paging can place schedule rows after a given number of performed
 * rows, so the two sources read as one list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationListDAO：数据访问
    /// </summary>
    public class LANNEVELOperationListDAO : DAOBase
    {
        /// <summary>
        /// The session goes to DAOBase. This class itself holds only the two table constants.
        /// </summary>
        public LANNEVELOperationListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 已执行的手术（全部或一页）
        /// </summary>
        public int GetPatOperOrderList(int nPageIndex, int nPageSize, IHDPatOperationQry clsPatOperationQry, ref IHDOperationList clsList)
        {
            // Performed operations come back unpaged when nPageIndex is 0, with no preceding rows.
            // The wrapper returns each operation as is, so the list gets plain IHDOperation items.
            // The sort string is the same one the schedule query uses, which keeps both sources in
            // matching order when they are paged together.
            return SearchOperation(false, clsPatOperationQry, nPageIndex, nPageSize, 0, "t.schedule_date_time, t.patient_id, t.visit_id, t.oper_id", clsList, (clsRow, clsOperation) => clsOperation);
        }

        /// <summary>
        /// 手术预约（全部或一页；页内排在 nPrecedingCount 个已执行的手术之后）
        /// </summary>
        public int GetPatScheduleOperOrderList(int nPageIndex, int nPageSize, int nPrecedingCount, IHDPatOperationQry clsPatOperationQry, ref IHDOperationList clsList)
        {
            // This works the same way on the schedule source. nPrecedingCount shifts the page
            // window so that these rows follow that many performed rows.
            return SearchOperation(true, clsPatOperationQry, nPageIndex, nPageSize, nPrecedingCount, "t.schedule_date_time, t.patient_id, t.visit_id, t.oper_id", clsList, (clsRow, clsOperation) => clsOperation);
        }

        /// <summary>
        /// 符合条件的手术（bSchedule 为真时是手术预约）个数
        /// </summary>
        public int CountOperation(bool bSchedule, IHDPatOperationQry clsPatOperationQry)
        {
            // The count uses the same filters as SearchOperation but joins only pats_in_hospital,
            // because h is the only joined table that a filter uses (ward_code).
            StringBuilder sb = new StringBuilder("SELECT count(*) FROM " + (bSchedule ? SCHEDULE_TABLE : MASTER_TABLE) + " t");
            // WHERE 1 = 1 lets AppendQry add every filter as an AND clause without checking
            // whether it is the first.
            sb.Append(" LEFT JOIN pats_in_hospital h ON h.patient_id = t.patient_id AND h.visit_id = t.visit_id WHERE 1 = 1");
            // AppendQry builds the SQL text and BindQry then binds the same filters.
            // Convert.ToInt32 accepts whatever numeric type the driver returns for count(*).
            return Convert.ToInt32(Scalar(BindQry(Sql(AppendQry(sb, clsPatOperationQry).ToString()), clsPatOperationQry)));
        }

        private const string MASTER_TABLE = "operation_master";
        /// <summary>
        /// The schedule source is a derived table that copies schedule_id into oper_id. The
        /// t.oper_id filter, the ORDER BY and ReadOperation therefore work on either source
        /// unchanged.
        /// </summary>
        private const string SCHEDULE_TABLE = "(SELECT s.*, s.schedule_id AS oper_id FROM operation_schedule s)";

        /// <summary>
        /// 查手术或手术预约（nPageIndex 为 0 时不分页；分页时这些行排在另一来源的 nPrecedingCount 行之后），
        /// 每行经 fnWrap 加入 list，返回行数
        /// </summary>
        public int SearchOperation<T>(bool bSchedule, IHDPatOperationQry clsPatOperationQry, int nPageIndex, int nPageSize, int nPrecedingCount, string strOrderBy,
            List<T> list, Func<IDictionary, IHDOperation, T> fnWrap)
        {
            // t.* supplies the operation columns that ReadOperation reads. The LEFT JOINs keep an
            // operation even when its patient, hospital stay, bed or department row is missing,
            // and leave those name columns null.
            StringBuilder sb = new StringBuilder("SELECT t.*, m.name, m.sex, m.date_of_birth, m.inp_no, h.bed_no AS pat_bed_no, h.diagnosis,"
                + " b.bed_label, ds.dept_name AS dept_stayed_name, dr.dept_name AS operation_room_name, dd.dept_name AS operation_dept_name"
                + " FROM " + (bSchedule ? SCHEDULE_TABLE : MASTER_TABLE) + " t"
                + " LEFT JOIN pat_master_index m ON m.patient_id = t.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = t.patient_id AND h.visit_id = t.visit_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no"
                + " LEFT JOIN dept_dict ds ON ds.dept_code = t.dept_stayed LEFT JOIN dept_dict dr ON dr.dept_code = t.operating_room"
                + " LEFT JOIN dept_dict dd ON dd.dept_code = t.operating_dept WHERE 1 = 1");
            // The filters must come before ORDER BY, and LIMIT/OFFSET must follow it.
            AppendQry(sb, clsPatOperationQry).Append(" ORDER BY " + strOrderBy);
            // An nPageIndex of 0 or below means no paging: all matching rows are returned, and
            // nPageSize and nPrecedingCount are ignored.
            if (nPageIndex > 0)
            {
                sb.Append(" LIMIT :page_size OFFSET :page_offset");
            }
            // Parameters are bound only after the whole SQL string is built, because the query
            // object is created from the final text.
            ISQLQuery clsQuery = BindQry(Sql(sb.ToString()), clsPatOperationQry);
            if (nPageIndex > 0)
            {
                // nStart is the first row of this page in the combined list, minus the rows taken
                // by the other source. Take nPageSize 10 and nPrecedingCount 25. Page 1 gives
                // nStart -25 and a limit of max(0, min(10, -15)) = 0, so no rows. Page 3 gives
                // nStart -5, limit 5 and offset 0, which fills combined rows 26 to 30. Page 4
                // gives nStart 5, limit 10 and offset 5.
                int nStart = (nPageIndex - 1) * nPageSize - nPrecedingCount;
                clsQuery.SetParam("page_size", Math.Max(0, Math.Min(nPageSize, nPageSize + nStart))).SetParam("page_offset", Math.Max(0, nStart));
            }
            // Each row is read into an IHDOperation and passed through fnWrap before it is added
            // to list. The returned count comes from Fill.
            return Fill(list, clsQuery, clsRow => fnWrap(clsRow, ReadOperation(clsRow, bSchedule)));
        }

        /// <summary>
        /// Adds one AND clause for each filter that is set; null means the field is not filtered.
        /// Every clause needs a bind in BindQry with the same parameter name under the same
        /// condition, or the query is left with an unbound or unknown parameter.
        /// </summary>
        private static StringBuilder AppendQry(StringBuilder sb, IHDPatOperationQry clsPatOperationQry)
        {
            if (clsPatOperationQry.strPatientID != null)
            {
                sb.Append(" AND t.patient_id = :patient_id");
            }
            if (clsPatOperationQry.nVisitID != null)
            {
                sb.Append(" AND t.visit_id = :visit_id");
            }
            if (clsPatOperationQry.nOperID != null)
            {
                sb.Append(" AND t.oper_id = :oper_id");
            }
            if (clsPatOperationQry.dtScheduledDateTimeFrom != null)
            {
                sb.Append(" AND t.schedule_date_time >= :date_from");
            }
            if (clsPatOperationQry.dtScheduledDateTimeTo != null)
            {
                sb.Append(" AND t.schedule_date_time <= :date_to");
            }
            if (clsPatOperationQry.strOperatingRoom != null)
            {
                sb.Append(" AND t.operating_room = :operating_room");
            }
            if (clsPatOperationQry.strSurgeon != null)
            {
                sb.Append(" AND t.surgeon = :surgeon");
            }
            if (clsPatOperationQry.strDeptCode != null)
            {
                // strDeptCode and strListDeptStayed both filter t.dept_stayed. When both are set,
                // a row must match both.
                sb.Append(" AND t.dept_stayed = :dept_code");
            }
            // An empty department list is skipped just like null, because IN () is not valid SQL.
            // BindQry tests the same condition.
            if (clsPatOperationQry.strListDeptStayed != null && clsPatOperationQry.strListDeptStayed.Count > 0)
            {
                sb.Append(" AND t.dept_stayed IN (:depts)");
            }
            // The ward filter is on the hospital stay, not on t. When it is set, operations
            // without a pats_in_hospital row drop out.
            if (clsPatOperationQry.strWardCode != null)
            {
                sb.Append(" AND h.ward_code = :ward_code");
            }
            return sb;
        }

        /// <summary>
        /// Binds the parameters that AppendQry added, testing the same conditions, so the two
        /// methods must change together.
        /// </summary>
        private static ISQLQuery BindQry(ISQLQuery clsQuery, IHDPatOperationQry clsPatOperationQry)
        {
            if (clsPatOperationQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsPatOperationQry.strPatientID);
            }
            if (clsPatOperationQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsPatOperationQry.nVisitID);
            }
            if (clsPatOperationQry.nOperID != null)
            {
                clsQuery.SetParam("oper_id", clsPatOperationQry.nOperID);
            }
            if (clsPatOperationQry.dtScheduledDateTimeFrom != null)
            {
                clsQuery.SetParam("date_from", clsPatOperationQry.dtScheduledDateTimeFrom);
            }
            if (clsPatOperationQry.dtScheduledDateTimeTo != null)
            {
                clsQuery.SetParam("date_to", clsPatOperationQry.dtScheduledDateTimeTo);
            }
            if (clsPatOperationQry.strOperatingRoom != null)
            {
                clsQuery.SetParam("operating_room", clsPatOperationQry.strOperatingRoom);
            }
            if (clsPatOperationQry.strSurgeon != null)
            {
                clsQuery.SetParam("surgeon", clsPatOperationQry.strSurgeon);
            }
            if (clsPatOperationQry.strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", clsPatOperationQry.strDeptCode);
            }
            if (clsPatOperationQry.strListDeptStayed != null && clsPatOperationQry.strListDeptStayed.Count > 0)
            {
                // SetParameterList expands :depts into one bind for each item in the list.
                clsQuery.SetParameterList("depts", clsPatOperationQry.strListDeptStayed);
            }
            if (clsPatOperationQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsPatOperationQry.strWardCode);
            }
            return clsQuery;
        }

        /// <summary>
        /// 读一行手术（手术预约的状态为 SCHEDULED），连同其手术名称
        /// </summary>
        private IHDOperation ReadOperation(IDictionary clsRow, bool bSchedule)
        {
            // Maps one result row into an operation. The column names are those of
            // operation_master or of the schedule derived table.
            IHDOperation clsOperation = new IHDOperation();
            clsOperation.strPatientID = ReadString(clsRow, "patient_id");
            clsOperation.nVisitID = ReadInt(clsRow, "visit_id");
            clsOperation.nOperID = ReadInt(clsRow, "oper_id");
            clsOperation.strDeptStayed = ReadString(clsRow, "dept_stayed");
            clsOperation.dtScheduleDateTime = ReadDateTime(clsRow, "schedule_date_time");
            clsOperation.strOperatingRoom = ReadString(clsRow, "operating_room");
            clsOperation.strOperatingRoomNo = ReadString(clsRow, "operating_room_no");
            clsOperation.nSequence = ReadInt(clsRow, "sequence");
            clsOperation.strDiagBeforeOperation = ReadString(clsRow, "diag_before_operation");
            clsOperation.strPatientCondition = ReadString(clsRow, "patient_condition");
            clsOperation.strOperationScale = ReadString(clsRow, "operation_scale");
            clsOperation.strDiagAfterOperation = ReadString(clsRow, "diag_after_operation");
            clsOperation.eEmergencyIndicator = ReadEnum<IHDEnumEmergencyIndicator>(clsRow, "emergency_indicator");
            clsOperation.eIsolationIndicator = ReadEnum<IHDEnumIsolationIndicator>(clsRow, "isolation_indicator");
            clsOperation.eOperationClass = ReadEnum<IHDEnumOperationClass>(clsRow, "operation_class");
            clsOperation.strOperatingDept = ReadString(clsRow, "operating_dept");
            clsOperation.strSurgeon = ReadString(clsRow, "surgeon");
            clsOperation.strFirstAssistant = ReadString(clsRow, "first_assistant");
            clsOperation.strSecondAssistant = ReadString(clsRow, "second_assistant");
            clsOperation.strThirdAssistant = ReadString(clsRow, "third_assistant");
            clsOperation.strFourthAssistant = ReadString(clsRow, "fourth_assistant");
            clsOperation.strAnesthesiaMethod = ReadString(clsRow, "anesthesia_method");
            clsOperation.strAnesthesiaDoctor = ReadString(clsRow, "anesthesia_doctor");
            clsOperation.strAnesthesiaAssistant = ReadString(clsRow, "anesthesia_assistant");
            clsOperation.strBloodTranDoctor = ReadString(clsRow, "blood_tran_doctor");
            clsOperation.strFirstOperationNurse = ReadString(clsRow, "first_operation_nurse");
            clsOperation.strSecondOperationNurse = ReadString(clsRow, "second_operation_nurse");
            clsOperation.strFirstSupplyNurse = ReadString(clsRow, "first_supply_nurse");
            clsOperation.strSecondSupplyNurse = ReadString(clsRow, "second_supply_nurse");
            clsOperation.strNotesOnOperation = ReadString(clsRow, "notes_on_operation");
            clsOperation.dtReqDateTime = ReadDateTime(clsRow, "req_date_time");
            // For schedule rows, the requester is read from entered_by, and the status is fixed to
            // SCHEDULED instead of being read from oper_result_status.
            clsOperation.strReqBy = bSchedule ? ReadString(clsRow, "entered_by") : ReadString(clsRow, "req_by");
            clsOperation.eOperResultStatus = bSchedule ? IHDEnumOperationResultStatus.SCHEDULED : ReadEnum<IHDEnumOperationResultStatus>(clsRow, "oper_result_status");
            clsOperation.eNurseShiftIndicator = ReadEnum<IHDEnumNurseShiftIndicator>(clsRow, "nurse_shift_indicator");
            clsOperation.dtArriveDateTime = ReadDateTime(clsRow, "arrive_date_time");
            clsOperation.dtStartDateTime = ReadDateTime(clsRow, "start_date_time");
            clsOperation.dtEndDateTime = ReadDateTime(clsRow, "end_date_time");
            clsOperation.dtAnesStartDateTime = ReadDateTime(clsRow, "anes_start_date_time");
            clsOperation.dtReturnDateTime = ReadDateTime(clsRow, "return_date_time");
            clsOperation.eSatisfactionDegree = ReadEnum<IHDEnumSatisfactionDegree>(clsRow, "satisfaction_degree");
            clsOperation.eSmoothIndicator = ReadEnum<IHDEnumSmoothIndicator>(clsRow, "smooth_indicator");
            clsOperation.nInFluidsAmount = ReadInt(clsRow, "in_fluids_amount");
            clsOperation.nOutFluidsAmount = ReadInt(clsRow, "out_fluids_amount");
            clsOperation.nBloodLossed = ReadInt(clsRow, "blood_lossed");
            clsOperation.nBloodTransfered = ReadInt(clsRow, "blood_transfered");
            // These three names come from the dept_dict joins in SearchOperation. They are null
            // when a code has no match.
            clsOperation.strDeptStayedName = ReadString(clsRow, "dept_stayed_name");
            clsOperation.strOperationRoomName = ReadString(clsRow, "operation_room_name");
            clsOperation.strOperationDeptName = ReadString(clsRow, "operation_dept_name");
            clsOperation.nBedNo = ReadInt(clsRow, "bed_no");
            // A new name list is made for every operation and then filled by one extra query for
            // each operation row.
            clsOperation.clsListOperationName = new IHDOperationNameList();
            // The schedule name query aliases schedule_id to oper_id and supplies NULL for
            // operation_code and wound_grade. The row reader below can then serve both sources.
            ISQLQuery clsQuery = bSchedule
                ? Sql("SELECT schedule_id AS oper_id, operation_no, operation, NULL AS operation_code, operation_scale, NULL AS wound_grade"
                    + " FROM scheduled_operation_name WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :oper_id ORDER BY operation_no")
                : Sql("SELECT oper_id, operation_no, operation, operation_code, operation_scale, wound_grade"
                    + " FROM operation_name WHERE patient_id = :patient_id AND visit_id = :visit_id AND oper_id = :oper_id ORDER BY operation_no");
            // Names are looked up by the key just read from the row. ORDER BY operation_no keeps
            // them in numbered order.
            Fill(clsOperation.clsListOperationName, clsQuery.SetParam("patient_id", clsOperation.strPatientID).SetParam("visit_id", clsOperation.nVisitID).SetParam("oper_id", clsOperation.nOperID), clsNameRow =>
            {
                IHDOperationName clsOperationName = new IHDOperationName();
                // Patient and visit are copied from the parent operation, because the name queries
                // do not select those columns.
                clsOperationName.strPatientID = clsOperation.strPatientID;
                clsOperationName.nVisitID = clsOperation.nVisitID;
                clsOperationName.nOperID = ReadInt(clsNameRow, "oper_id");
                clsOperationName.nOperationNo = ReadInt(clsNameRow, "operation_no");
                clsOperationName.strOperation = ReadString(clsNameRow, "operation");
                clsOperationName.strOperationCode = ReadString(clsNameRow, "operation_code");
                clsOperationName.strOperatonScale = ReadString(clsNameRow, "operation_scale");
                clsOperationName.strWoundGrade = ReadString(clsNameRow, "wound_grade");
                return clsOperationName;
            });
            return clsOperation;
        }
    }
}
