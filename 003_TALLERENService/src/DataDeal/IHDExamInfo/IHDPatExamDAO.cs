/*
 * Reads patient exam records for several views: exam orders, exam appointments with their item
 * rows, a patient's exam history, exam items, ECG paths and image data paths, plus new exam
 * numbers from a sequence. Each list query builds its SQL from the optional filters of a query
 * object, starting from a fixed true condition so every filter joins with AND. It then binds the
 * same filters in a second pass and maps rows with Fill. Order and history rows are filled out by
 * follow-up queries per row. GetPatExamItems and GetPatExamList are internal so
 * IHDPatExamAppointListDAO can reuse them.
 */
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDPatExamDAO：数据访问
    /// </summary>
    public class IHDPatExamDAO : DAOBase
    {
        public IHDPatExamDAO(ISession session) : base(session) { }

        /// <summary>
        /// 一个检查号的检查项目（exam_items）
        /// </summary>
        internal IHDPatExamItemList GetPatExamItems(string strExamNo)
        {
            // A fresh list is built on each call, in exam_item_no order. A null exam number
            // matches nothing, because exam_no = NULL is never true in SQL, so the list comes back
            // empty.
            IHDPatExamItemList list = new IHDPatExamItemList();
            Fill(list, Sql("SELECT exam_no, exam_sub_class, exam_item_no, exam_item, exam_item_code, costs FROM exam_items WHERE exam_no = :exam_no ORDER BY exam_item_no")
                .SetParam("exam_no", strExamNo), clsRow => new IHDPatExamItem
                {
                    strExamNo = ReadString(clsRow, "exam_no"),
                    strExamSubClass = ReadString(clsRow, "exam_sub_class"),
                    nExamItemNo = ReadInt(clsRow, "exam_item_no"),
                    strExamItem = ReadString(clsRow, "exam_item"),
                    strExamItemCode = ReadString(clsRow, "exam_item_code"),
                    dCosts = ReadDouble(clsRow, "costs")
                });
            // Returns the list itself rather than a count, so row mappers here and in
            // IHDPatExamAppointListDAO can assign it straight to a field.
            return list;
        }

        /// <summary>
        /// 检查申请单（检查主记录，带病人所在科室、床号和检查项目）
        /// </summary>
        public int QueryExamOrder(LANNEVELExamOrderQry clsQry, IHDExamOrderList clsList)
        {
            // dept_dict is joined twice. d names the patient's department from pats_in_hospital,
            // and r names the requesting department under its own alias so the two dept_name
            // columns stay apart. The LEFT JOINs keep orders of patients missing from
            // pats_in_hospital, with department name and bed null.
            StringBuilder sb = new StringBuilder("SELECT m.*, d.dept_name, p.bed_no, r.dept_name AS req_dept_dict_name FROM exam_master m"
                + " LEFT JOIN pats_in_hospital p ON p.patient_id = m.patient_id AND p.visit_id = m.visit_id LEFT JOIN dept_dict d ON d.dept_code = p.dept_code"
                + " LEFT JOIN dept_dict r ON r.dept_code = m.req_dept WHERE 1 = 1");
            // Every condition appended here has a twin in the binding pass below with the same
            // test, so the two must change together.
            if (clsQry.strPerformedBy != null)
            {
                sb.Append(" AND m.performed_by = :performed_by");
            }
            // Both ends of the request time range are inclusive, and either end may be left open.
            if (clsQry.dtReqDateTimeFrom != null)
            {
                sb.Append(" AND m.req_date_time >= :req_from");
            }
            if (clsQry.dtReqDateTimeTo != null)
            {
                sb.Append(" AND m.req_date_time <= :req_to");
            }
            // A null or empty list means no filter, and a non-empty list becomes an IN clause
            // sized when it is bound.
            if (clsQry.eListResultStatus != null && clsQry.eListResultStatus.Count > 0)
            {
                sb.Append(" AND m.result_status IN (:states)");
            }
            if (clsQry.eListChargeIndicator != null && clsQry.eListChargeIndicator.Count > 0)
            {
                sb.Append(" AND m.charge_indicator IN (:charge_indicators)");
            }
            if (clsQry.eListPatientSource != null && clsQry.eListPatientSource.Count > 0)
            {
                sb.Append(" AND m.patient_source IN (:sources)");
            }
            if (clsQry.strPatientID != null)
            {
                sb.Append(" AND m.patient_id = :patient_id");
            }
            // Exam number and patient name match exactly, with no partial matching.
            if (clsQry.strExamNO != null)
            {
                sb.Append(" AND m.exam_no = :exam_no");
            }
            if (clsQry.strName != null)
            {
                sb.Append(" AND m.name = :name");
            }
            // The sort key is appended after all filters so it ends the statement.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY m.exam_no").ToString());
            if (clsQry.strPerformedBy != null)
            {
                clsQuery.SetParam("performed_by", clsQry.strPerformedBy);
            }
            if (clsQry.dtReqDateTimeFrom != null)
            {
                clsQuery.SetParam("req_from", clsQry.dtReqDateTimeFrom);
            }
            if (clsQry.dtReqDateTimeTo != null)
            {
                clsQuery.SetParam("req_to", clsQry.dtReqDateTimeTo);
            }
            if (clsQry.eListResultStatus != null && clsQry.eListResultStatus.Count > 0)
            {
                // All three enum lists are sent as their integer values.
                clsQuery.SetParameterList("states", clsQry.eListResultStatus.ConvertAll(eValue => (int)eValue));
            }
            if (clsQry.eListChargeIndicator != null && clsQry.eListChargeIndicator.Count > 0)
            {
                clsQuery.SetParameterList("charge_indicators", clsQry.eListChargeIndicator.ConvertAll(eValue => (int)eValue));
            }
            if (clsQry.eListPatientSource != null && clsQry.eListPatientSource.Count > 0)
            {
                clsQuery.SetParameterList("sources", clsQry.eListPatientSource.ConvertAll(eValue => (int)eValue));
            }
            if (clsQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsQry.strPatientID);
            }
            if (clsQry.strExamNO != null)
            {
                clsQuery.SetParam("exam_no", clsQry.strExamNO);
            }
            if (clsQry.strName != null)
            {
                clsQuery.SetParam("name", clsQry.strName);
            }
            // Each order row runs one more query for its items through GetPatExamItems.
            return Fill(clsList, clsQuery, clsRow => new IHDExamOrder
            {
                strPatientID = ReadString(clsRow, "patient_id"),
                strName = ReadString(clsRow, "name"),
                strSex = ReadString(clsRow, "sex"),
                dtBirthDate = ReadDateTime(clsRow, "date_of_birth"),
                strIdentity = ReadString(clsRow, "identity"),
                strChargeType = ReadString(clsRow, "charge_type"),
                strInpNO = ReadString(clsRow, "inp_no"),
                strDeptName = ReadString(clsRow, "dept_name"),
                nBedNO = ReadInt(clsRow, "bed_no"),
                dtVisitDate = ReadDateTime(clsRow, "visit_date"),
                nVisitNO = ReadInt(clsRow, "visit_no"),
                strExamNo = ReadString(clsRow, "exam_no"),
                strClinDiag = ReadString(clsRow, "clin_diag"),
                strPhysSign = ReadString(clsRow, "phys_sign"),
                strClinSymp = ReadString(clsRow, "clin_symp"),
                strRelevantLabTest = ReadString(clsRow, "relevant_lab_test"),
                strRelevantDiag = ReadString(clsRow, "relevant_diag"),
                strExamReason = ReadString(clsRow, "exam_reason"),
                dtScheduledDateTime = ReadDateTime(clsRow, "scheduled_date"),
                strNotice = ReadString(clsRow, "notice"),
                eResultStatus = ReadEnum<IHDEnumResultStatus>(clsRow, "result_status"),
                eChargeIndicator = ReadEnum<IHDEnumChargeIndicator>(clsRow, "charge_indicator"),
                ePatientSource = ReadEnum<IHDEnumPatientSource>(clsRow, "patient_source"),
                strExamClass = ReadString(clsRow, "exam_class"),
                strExamSubClass = ReadString(clsRow, "exam_sub_class"),
                strReqDeptName = ReadString(clsRow, "req_dept_dict_name"),
                strReqPhysician = ReadString(clsRow, "req_physician"),
                dtReqDateTime = ReadDateTime(clsRow, "req_date_time"),
                strReqMemo = ReadString(clsRow, "req_memo"),
                nVisitId = ReadInt(clsRow, "visit_id"),
                clsListPatExamItem = GetPatExamItems(ReadString(clsRow, "exam_no"))
            });
        }

        /// <summary>
        /// 检查预约（检查主记录与其项目明细）
        /// </summary>
        public int QueryExamAppoint(LANNEVELExamAppointQry clsQry, IHDExamAppointList clsList)
        {
            // The inner JOIN with exam_master_items gives one result row per item, and an exam
            // with no items is left out. Item columns that share a name with master columns are
            // aliased with an item_ prefix, so the mapper reads the item's values and not the
            // master's.
            StringBuilder sb = new StringBuilder("SELECT m.*, i.item_id, i.exam_item, i.scheduled_date AS item_scheduled_date, i.notice AS item_notice,"
                + " i.technician AS item_technician, i.exam_date_time AS item_exam_date_time, i.costs AS item_costs, d.dept_name, p.bed_no, r.dept_name AS req_dept_dict_name"
                + " FROM exam_master m JOIN exam_master_items i ON i.exam_no = m.exam_no"
                + " LEFT JOIN pats_in_hospital p ON p.patient_id = m.patient_id AND p.visit_id = m.visit_id LEFT JOIN dept_dict d ON d.dept_code = p.dept_code"
                + " LEFT JOIN dept_dict r ON r.dept_code = m.req_dept WHERE 1 = 1");
            if (clsQry.strPatientID != null)
            {
                sb.Append(" AND m.patient_id = :patient_id");
            }
            if (clsQry.strExamNO != null)
            {
                sb.Append(" AND m.exam_no = :exam_no");
            }
            if (clsQry.strName != null)
            {
                sb.Append(" AND m.name = :name");
            }
            if (clsQry.strPerformedBy != null)
            {
                sb.Append(" AND m.performed_by = :performed_by");
            }
            if (clsQry.strListExamClass != null && clsQry.strListExamClass.Count > 0)
            {
                sb.Append(" AND m.exam_class IN (:exam_classes)");
            }
            // Status and date filters test item columns, so an exam returns only its items that
            // match; its other items are dropped.
            if (clsQry.eListResultStatus != null && clsQry.eListResultStatus.Count > 0)
            {
                sb.Append(" AND i.result_status IN (:states)");
            }
            // Both ends of the scheduled and exam date ranges are inclusive.
            if (clsQry.dtScheduledDateTimeFrom != null)
            {
                sb.Append(" AND i.scheduled_date >= :scheduled_from");
            }
            if (clsQry.dtScheduledDateTimeTo != null)
            {
                sb.Append(" AND i.scheduled_date <= :scheduled_to");
            }
            if (clsQry.dtExamDateTimeFrom != null)
            {
                sb.Append(" AND i.exam_date_time >= :exam_from");
            }
            if (clsQry.dtExamDateTimeTo != null)
            {
                sb.Append(" AND i.exam_date_time <= :exam_to");
            }
            // Ordered by exam number, then item serial number, so all items of one exam are
            // adjacent.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY m.exam_no, i.serial_no").ToString());
            if (clsQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsQry.strPatientID);
            }
            if (clsQry.strExamNO != null)
            {
                clsQuery.SetParam("exam_no", clsQry.strExamNO);
            }
            if (clsQry.strName != null)
            {
                clsQuery.SetParam("name", clsQry.strName);
            }
            if (clsQry.strPerformedBy != null)
            {
                clsQuery.SetParam("performed_by", clsQry.strPerformedBy);
            }
            if (clsQry.strListExamClass != null && clsQry.strListExamClass.Count > 0)
            {
                clsQuery.SetParameterList("exam_classes", clsQry.strListExamClass);
            }
            if (clsQry.eListResultStatus != null && clsQry.eListResultStatus.Count > 0)
            {
                clsQuery.SetParameterList("states", clsQry.eListResultStatus.ConvertAll(eValue => (int)eValue));
            }
            if (clsQry.dtScheduledDateTimeFrom != null)
            {
                clsQuery.SetParam("scheduled_from", clsQry.dtScheduledDateTimeFrom);
            }
            if (clsQry.dtScheduledDateTimeTo != null)
            {
                clsQuery.SetParam("scheduled_to", clsQry.dtScheduledDateTimeTo);
            }
            if (clsQry.dtExamDateTimeFrom != null)
            {
                clsQuery.SetParam("exam_from", clsQry.dtExamDateTimeFrom);
            }
            if (clsQry.dtExamDateTimeTo != null)
            {
                clsQuery.SetParam("exam_to", clsQry.dtExamDateTimeTo);
            }
            // Each result repeats the master fields and adds one item's fields. dCosts,
            // dtScheduledDateTime, strNotice, strTechnician and dtExamDateTime come from the item,
            // not the master.
            return Fill(clsList, clsQuery, clsRow => new IHDExamAppoint
            {
                strPatientID = ReadString(clsRow, "patient_id"),
                strName = ReadString(clsRow, "name"),
                strSex = ReadString(clsRow, "sex"),
                dtBirthDate = ReadDateTime(clsRow, "date_of_birth"),
                strIdentity = ReadString(clsRow, "identity"),
                strChargeType = ReadString(clsRow, "charge_type"),
                strInpNO = ReadString(clsRow, "inp_no"),
                strDeptName = ReadString(clsRow, "dept_name"),
                nBedNO = ReadInt(clsRow, "bed_no"),
                dtVisitDate = ReadDateTime(clsRow, "visit_date"),
                nVisitNO = ReadInt(clsRow, "visit_no"),
                strExamNo = ReadString(clsRow, "exam_no"),
                strClinDiag = ReadString(clsRow, "clin_diag"),
                strPhysSign = ReadString(clsRow, "phys_sign"),
                strClinSymp = ReadString(clsRow, "clin_symp"),
                strRelevantLabTest = ReadString(clsRow, "relevant_lab_test"),
                strRelevantDiag = ReadString(clsRow, "relevant_diag"),
                strExamReason = ReadString(clsRow, "exam_reason"),
                ePatientSource = ReadEnum<IHDEnumPatientSource>(clsRow, "patient_source"),
                eChargeIndicator = ReadEnum<IHDEnumChargeIndicator>(clsRow, "charge_indicator"),
                strExamClass = ReadString(clsRow, "exam_class"),
                strExamSubClass = ReadString(clsRow, "exam_sub_class"),
                dCosts = ReadDouble(clsRow, "item_costs"),
                strReqDeptName = ReadString(clsRow, "req_dept_dict_name"),
                strReqPhysician = ReadString(clsRow, "req_physician"),
                dtReqDateTime = ReadDateTime(clsRow, "req_date_time"),
                strReqMemo = ReadString(clsRow, "req_memo"),
                strPatientLocalID = ReadString(clsRow, "patient_local_id"),
                strItemID = ReadString(clsRow, "item_id"),
                strExamItem = ReadString(clsRow, "exam_item"),
                dtScheduledDateTime = ReadDateTime(clsRow, "item_scheduled_date"),
                strNotice = ReadString(clsRow, "item_notice"),
                strTechnician = ReadString(clsRow, "item_technician"),
                dtExamDateTime = ReadDateTime(clsRow, "item_exam_date_time"),
                nVisitId = ReadInt(clsRow, "visit_id")
            });
        }

        /// <summary>
        /// 病人的检查记录：门诊按就诊日期、就诊号，住院按住院次数，另可按检查号（未填的不作条件）
        /// </summary>
        public int GetPatExamMasterList(IHDPatExamQry clsQry, IHDPatExamList clsList)
        {
            // false selects exam_master; the filters are those described in GetPatExamList.
            return GetPatExamList(false, clsQry, clsList);
        }

        /// <summary>
        /// 病人的检查记录（bAppoints 为真时取预约申请单 exam_appoints，否则取检查主记录 exam_master）；就诊日期按日比较
        /// </summary>
        internal int GetPatExamList(bool bAppoints, IHDPatExamQry clsQry, IHDPatExamList clsList)
        {
            // The patient_id condition is always present and always bound, so strPatID must be
            // set. Here the alias p is the performing department in dept_dict and r the requesting
            // one.
            StringBuilder sb = new StringBuilder("SELECT m.*, r.dept_name AS req_dept_name, p.dept_name AS performed_by_name FROM "
                + (bAppoints ? "exam_appoints" : "exam_master") + " m"
                + " LEFT JOIN dept_dict r ON r.dept_code = m.req_dept LEFT JOIN dept_dict p ON p.dept_code = m.performed_by WHERE m.patient_id = :patient_id");
            // eQryType decides which visit filters apply. Outpatient uses visit date and visit
            // number, inpatient uses visit_id, and any other value ignores all three even when
            // they are set.
            bool bOut = clsQry.eQryType == IHDEnumQryType.OUT_PATIENT;
            bool bIn = clsQry.eQryType == IHDEnumQryType.IN_PATIENT;
            if (bOut && clsQry.dtVisitDate != null)
            {
                // Both sides are cast to date, so the time of day is ignored: a visit stored at
                // 09:30 matches a query value of 14:00 on the same day.
                sb.Append(" AND CAST(m.visit_date AS date) = CAST(:visit_date AS date)");
            }
            if (bOut && clsQry.nVisitNo != null)
            {
                sb.Append(" AND m.visit_no = :visit_no");
            }
            if (bIn && clsQry.nVisitID != null)
            {
                sb.Append(" AND m.visit_id = :visit_id");
            }
            // IsNullOrEmpty here makes an empty string mean no exam-number filter, while the other
            // filters treat only null as absent.
            if (!string.IsNullOrEmpty(clsQry.strExamNo))
            {
                sb.Append(" AND m.exam_no = :exam_no");
            }
            // Sorted by request time, then exam number.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY m.req_date_time, m.exam_no").ToString()).SetParam("patient_id", clsQry.strPatID);
            if (bOut && clsQry.dtVisitDate != null)
            {
                clsQuery.SetParam("visit_date", clsQry.dtVisitDate);
            }
            if (bOut && clsQry.nVisitNo != null)
            {
                clsQuery.SetParam("visit_no", clsQry.nVisitNo);
            }
            if (bIn && clsQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsQry.nVisitID);
            }
            if (!string.IsNullOrEmpty(clsQry.strExamNo))
            {
                clsQuery.SetParam("exam_no", clsQry.strExamNo);
            }
            // Each record runs two more queries: its items from exam_items, for either source
            // table, and its ECG paths from ecg_path_data. study_uid is read only for exam_master;
            // for appointments strStudyUID stays null.
            return Fill(clsList, clsQuery, clsRow => new IHDPatExam
            {
                strName = ReadString(clsRow, "name"),
                strPatientID = ReadString(clsRow, "patient_id"),
                nVistiID = ReadInt(clsRow, "visit_id"),
                nVistiNO = ReadInt(clsRow, "visit_no"),
                dtVisitDate = ReadDateTime(clsRow, "visit_date"),
                strStudyUID = bAppoints ? null : ReadString(clsRow, "study_uid"),
                strExamClass = ReadString(clsRow, "exam_class"),
                strReqPhysician = ReadString(clsRow, "req_physician"),
                dtReqDateTime = ReadDateTime(clsRow, "req_date_time"),
                strExamNo = ReadString(clsRow, "exam_no"),
                strExamSubClass = ReadString(clsRow, "exam_sub_class"),
                eResultStatus = ReadEnum<IHDEnumResultStatus>(clsRow, "result_status"),
                strReporter = ReadString(clsRow, "reporter"),
                dtReportDateTime = ReadDateTime(clsRow, "report_date_time"),
                strTechnician = ReadString(clsRow, "technician"),
                dtExamDateTime = ReadDateTime(clsRow, "exam_date_time"),
                clsListPatExamItem = GetPatExamItems(ReadString(clsRow, "exam_no")),
                clsListExamEcgPath = GetExamEcgPaths(ReadString(clsRow, "exam_no")),
                strExamReason = ReadString(clsRow, "exam_reason"),
                strClinSymp = ReadString(clsRow, "clin_symp"),
                strPhysSign = ReadString(clsRow, "phys_sign"),
                strRelevantLabTest = ReadString(clsRow, "relevant_lab_test"),
                strRelevantDiag = ReadString(clsRow, "relevant_diag"),
                strClinDiag = ReadString(clsRow, "clin_diag"),
                strReqMemo = ReadString(clsRow, "req_memo"),
                strPerformedBy = ReadString(clsRow, "performed_by"),
                strPerformedByName = ReadString(clsRow, "performed_by_name"),
                ePriorityIndicator = ReadEnum<IHDEnumPatExamAppoPriIndi>(clsRow, "priority_indicator"),
                strTreatProcess = ReadString(clsRow, "treat_process"),
                eExamMode = ReadEnum<IHDEnumExamMode>(clsRow, "exam_mode"),
                strFacility = ReadString(clsRow, "facility"),
                dtScheculedDateTime = ReadDateTime(clsRow, "scheduled_date"),
                strExamGroup = ReadString(clsRow, "exam_group"),
                strReqDeptName = ReadString(clsRow, "req_dept_name"),
                strReqDeptCode = ReadString(clsRow, "req_dept")
            });
        }

        /// <summary>
        /// 一个检查号的心电图路径
        /// </summary>
        private IHDExamEcgPathList GetExamEcgPaths(string strExamNo)
        {
            // Paths come back sorted by the path text, and the list is empty when the exam has no
            // ECG rows.
            IHDExamEcgPathList list = new IHDExamEcgPathList();
            Fill(list, Sql("SELECT exam_no, media, path FROM ecg_path_data WHERE exam_no = :exam_no ORDER BY path").SetParam("exam_no", strExamNo),
                clsRow => new IHDExamEcgPath { strExamNo = ReadString(clsRow, "exam_no"), strMedia = ReadString(clsRow, "media"), strPath = ReadString(clsRow, "path") });
            return list;
        }

        /// <summary>
        /// 检查的影像数据路径；报告标志值非空时不含该数据类型（报告）
        /// </summary>
        public int GetImagePathList(string strExamNo, string strReportFlagValue, IHDExamMasterItemDataList clsList)
        {
            // Any non-empty flag value turns on the exclusion.
            bool bFlag = !string.IsNullOrEmpty(strReportFlagValue);
            // The IS NULL test keeps rows without a data_type, since in SQL NULL <> value is not
            // true and would drop them. With types null, A and B and flag B, the null and A rows
            // return.
            ISQLQuery clsQuery = Sql("SELECT * FROM exam_master_item_data WHERE exam_no = :exam_no"
                + (bFlag ? " AND (data_type IS NULL OR data_type <> :data_type)" : "") + " ORDER BY serial_no").SetParam("exam_no", strExamNo);
            // The value is bound only when the placeholder was added above.
            if (bFlag)
            {
                clsQuery.SetParam("data_type", strReportFlagValue);
            }
            // Row mapping is reused from ExamMasterItemDataDAO.Read, and rows come in serial_no
            // order.
            return Fill(clsList, clsQuery, DataDeal.IHDDataView.ExamMasterItemDataDAO.Read);
        }

        /// <summary>
        /// 从序列取新的检查号
        /// </summary>
        public int FetchNewExamNo(ref string strExamNo)
        {
            // The sequence value becomes the exam number as text through ToString. The return
            // value is the constant 1, not a row count.
            strExamNo = NextVal("exam_no_seq").ToString();
            return 1;
        }
    }
}
