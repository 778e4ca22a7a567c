using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class IHDPatExamDAO
    {
        /// <summary>
        /// 一个检查号的检查项目（exam_items）
        /// </summary>
        internal IHDPatExamItemList GetPatExamItems(string strExamNo)
        {
            IHDPatExamItemList list = new IHDPatExamItemList();
            Fill(list, Sql("SELECT exam_no, exam_sub_class, exam_item_no, exam_item, exam_item_code, costs FROM exam_items WHERE exam_no = :exam_no ORDER BY exam_item_no")
                .P("exam_no", strExamNo), r => new IHDPatExamItem
                {
                    strExamNo = S(r, "exam_no"),
                    strExamSubClass = S(r, "exam_sub_class"),
                    nExamItemNo = N(r, "exam_item_no"),
                    strExamItem = S(r, "exam_item"),
                    strExamItemCode = S(r, "exam_item_code"),
                    dCosts = D(r, "costs")
                });
            return list;
        }

        /// <summary>
        /// 检查申请单（检查主记录，带病人所在科室、床号和检查项目）
        /// </summary>
        public int QueryExamOrder(LANNEVELExamOrderQry clsQry, IHDExamOrderList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT m.*, d.dept_name, p.bed_no, r.dept_name AS req_dept_dict_name FROM exam_master m"
                + " LEFT JOIN pats_in_hospital p ON p.patient_id = m.patient_id AND p.visit_id = m.visit_id LEFT JOIN dept_dict d ON d.dept_code = p.dept_code"
                + " LEFT JOIN dept_dict r ON r.dept_code = m.req_dept WHERE 1 = 1");
            if (clsQry.strPerformedBy != null) sb.Append(" AND m.performed_by = :performed_by");
            if (clsQry.dtReqDateTimeFrom != null) sb.Append(" AND m.req_date_time >= :req_from");
            if (clsQry.dtReqDateTimeTo != null) sb.Append(" AND m.req_date_time <= :req_to");
            if (clsQry.eListResultStatus != null && clsQry.eListResultStatus.Count > 0) sb.Append(" AND m.result_status IN (:states)");
            if (clsQry.eListChargeIndicator != null && clsQry.eListChargeIndicator.Count > 0) sb.Append(" AND m.charge_indicator IN (:charge_indicators)");
            if (clsQry.eListPatientSource != null && clsQry.eListPatientSource.Count > 0) sb.Append(" AND m.patient_source IN (:sources)");
            if (clsQry.strPatientID != null) sb.Append(" AND m.patient_id = :patient_id");
            if (clsQry.strExamNO != null) sb.Append(" AND m.exam_no = :exam_no");
            if (clsQry.strName != null) sb.Append(" AND m.name = :name");
            ISQLQuery q = Sql(sb.Append(" ORDER BY m.exam_no").ToString());
            if (clsQry.strPerformedBy != null) q.P("performed_by", clsQry.strPerformedBy);
            if (clsQry.dtReqDateTimeFrom != null) q.P("req_from", clsQry.dtReqDateTimeFrom);
            if (clsQry.dtReqDateTimeTo != null) q.P("req_to", clsQry.dtReqDateTimeTo);
            if (clsQry.eListResultStatus != null && clsQry.eListResultStatus.Count > 0) q.SetParameterList("states", clsQry.eListResultStatus.ConvertAll(e => (int)e));
            if (clsQry.eListChargeIndicator != null && clsQry.eListChargeIndicator.Count > 0) q.SetParameterList("charge_indicators", clsQry.eListChargeIndicator.ConvertAll(e => (int)e));
            if (clsQry.eListPatientSource != null && clsQry.eListPatientSource.Count > 0) q.SetParameterList("sources", clsQry.eListPatientSource.ConvertAll(e => (int)e));
            if (clsQry.strPatientID != null) q.P("patient_id", clsQry.strPatientID);
            if (clsQry.strExamNO != null) q.P("exam_no", clsQry.strExamNO);
            if (clsQry.strName != null) q.P("name", clsQry.strName);
            return Fill(clsList, q, r => new IHDExamOrder
            {
                strPatientID = S(r, "patient_id"),
                strName = S(r, "name"),
                strSex = S(r, "sex"),
                dtBirthDate = DT(r, "date_of_birth"),
                strIdentity = S(r, "identity"),
                strChargeType = S(r, "charge_type"),
                strInpNO = S(r, "inp_no"),
                strDeptName = S(r, "dept_name"),
                nBedNO = N(r, "bed_no"),
                dtVisitDate = DT(r, "visit_date"),
                nVisitNO = N(r, "visit_no"),
                strExamNo = S(r, "exam_no"),
                strClinDiag = S(r, "clin_diag"),
                strPhysSign = S(r, "phys_sign"),
                strClinSymp = S(r, "clin_symp"),
                strRelevantLabTest = S(r, "relevant_lab_test"),
                strRelevantDiag = S(r, "relevant_diag"),
                strExamReason = S(r, "exam_reason"),
                dtScheduledDateTime = DT(r, "scheduled_date"),
                strNotice = S(r, "notice"),
                eResultStatus = E<IHDEnumResultStatus>(r, "result_status"),
                eChargeIndicator = E<IHDEnumChargeIndicator>(r, "charge_indicator"),
                ePatientSource = E<IHDEnumPatientSource>(r, "patient_source"),
                strExamClass = S(r, "exam_class"),
                strExamSubClass = S(r, "exam_sub_class"),
                strReqDeptName = S(r, "req_dept_dict_name"),
                strReqPhysician = S(r, "req_physician"),
                dtReqDateTime = DT(r, "req_date_time"),
                strReqMemo = S(r, "req_memo"),
                nVisitId = N(r, "visit_id"),
                clsListPatExamItem = GetPatExamItems(S(r, "exam_no"))
            });
        }

        /// <summary>
        /// 检查预约（检查主记录与其项目明细）
        /// </summary>
        public int QueryExamAppoint(LANNEVELExamAppointQry clsQry, IHDExamAppointList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT m.*, i.item_id, i.exam_item, i.scheduled_date AS item_scheduled_date, i.notice AS item_notice,"
                + " i.technician AS item_technician, i.exam_date_time AS item_exam_date_time, i.costs AS item_costs, d.dept_name, p.bed_no, r.dept_name AS req_dept_dict_name"
                + " FROM exam_master m JOIN exam_master_items i ON i.exam_no = m.exam_no"
                + " LEFT JOIN pats_in_hospital p ON p.patient_id = m.patient_id AND p.visit_id = m.visit_id LEFT JOIN dept_dict d ON d.dept_code = p.dept_code"
                + " LEFT JOIN dept_dict r ON r.dept_code = m.req_dept WHERE 1 = 1");
            if (clsQry.strPatientID != null) sb.Append(" AND m.patient_id = :patient_id");
            if (clsQry.strExamNO != null) sb.Append(" AND m.exam_no = :exam_no");
            if (clsQry.strName != null) sb.Append(" AND m.name = :name");
            if (clsQry.strPerformedBy != null) sb.Append(" AND m.performed_by = :performed_by");
            if (clsQry.strListExamClass != null && clsQry.strListExamClass.Count > 0) sb.Append(" AND m.exam_class IN (:exam_classes)");
            if (clsQry.eListResultStatus != null && clsQry.eListResultStatus.Count > 0) sb.Append(" AND i.result_status IN (:states)");
            if (clsQry.dtScheduledDateTimeFrom != null) sb.Append(" AND i.scheduled_date >= :scheduled_from");
            if (clsQry.dtScheduledDateTimeTo != null) sb.Append(" AND i.scheduled_date <= :scheduled_to");
            if (clsQry.dtExamDateTimeFrom != null) sb.Append(" AND i.exam_date_time >= :exam_from");
            if (clsQry.dtExamDateTimeTo != null) sb.Append(" AND i.exam_date_time <= :exam_to");
            ISQLQuery q = Sql(sb.Append(" ORDER BY m.exam_no, i.serial_no").ToString());
            if (clsQry.strPatientID != null) q.P("patient_id", clsQry.strPatientID);
            if (clsQry.strExamNO != null) q.P("exam_no", clsQry.strExamNO);
            if (clsQry.strName != null) q.P("name", clsQry.strName);
            if (clsQry.strPerformedBy != null) q.P("performed_by", clsQry.strPerformedBy);
            if (clsQry.strListExamClass != null && clsQry.strListExamClass.Count > 0) q.SetParameterList("exam_classes", clsQry.strListExamClass);
            if (clsQry.eListResultStatus != null && clsQry.eListResultStatus.Count > 0) q.SetParameterList("states", clsQry.eListResultStatus.ConvertAll(e => (int)e));
            if (clsQry.dtScheduledDateTimeFrom != null) q.P("scheduled_from", clsQry.dtScheduledDateTimeFrom);
            if (clsQry.dtScheduledDateTimeTo != null) q.P("scheduled_to", clsQry.dtScheduledDateTimeTo);
            if (clsQry.dtExamDateTimeFrom != null) q.P("exam_from", clsQry.dtExamDateTimeFrom);
            if (clsQry.dtExamDateTimeTo != null) q.P("exam_to", clsQry.dtExamDateTimeTo);
            return Fill(clsList, q, r => new IHDExamAppoint
            {
                strPatientID = S(r, "patient_id"),
                strName = S(r, "name"),
                strSex = S(r, "sex"),
                dtBirthDate = DT(r, "date_of_birth"),
                strIdentity = S(r, "identity"),
                strChargeType = S(r, "charge_type"),
                strInpNO = S(r, "inp_no"),
                strDeptName = S(r, "dept_name"),
                nBedNO = N(r, "bed_no"),
                dtVisitDate = DT(r, "visit_date"),
                nVisitNO = N(r, "visit_no"),
                strExamNo = S(r, "exam_no"),
                strClinDiag = S(r, "clin_diag"),
                strPhysSign = S(r, "phys_sign"),
                strClinSymp = S(r, "clin_symp"),
                strRelevantLabTest = S(r, "relevant_lab_test"),
                strRelevantDiag = S(r, "relevant_diag"),
                strExamReason = S(r, "exam_reason"),
                ePatientSource = E<IHDEnumPatientSource>(r, "patient_source"),
                eChargeIndicator = E<IHDEnumChargeIndicator>(r, "charge_indicator"),
                strExamClass = S(r, "exam_class"),
                strExamSubClass = S(r, "exam_sub_class"),
                dCosts = D(r, "item_costs"),
                strReqDeptName = S(r, "req_dept_dict_name"),
                strReqPhysician = S(r, "req_physician"),
                dtReqDateTime = DT(r, "req_date_time"),
                strReqMemo = S(r, "req_memo"),
                strPatientLocalID = S(r, "patient_local_id"),
                strItemID = S(r, "item_id"),
                strExamItem = S(r, "exam_item"),
                dtScheduledDateTime = DT(r, "item_scheduled_date"),
                strNotice = S(r, "item_notice"),
                strTechnician = S(r, "item_technician"),
                dtExamDateTime = DT(r, "item_exam_date_time"),
                nVisitId = N(r, "visit_id")
            });
        }

        /// <summary>
        /// 病人的检查记录：门诊按就诊日期、就诊号，住院按住院次数，另可按检查号（未填的不作条件）
        /// </summary>
        public int GetPatExamMasterList(IHDPatExamQry clsQry, IHDPatExamList clsList)
        {
            return GetPatExamList(false, clsQry, clsList);
        }

        /// <summary>
        /// 病人的检查记录（bAppoints 为真时取预约申请单 exam_appoints，否则取检查主记录 exam_master）；就诊日期按日比较
        /// </summary>
        internal int GetPatExamList(bool bAppoints, IHDPatExamQry clsQry, IHDPatExamList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT m.*, r.dept_name AS req_dept_name, p.dept_name AS performed_by_name FROM "
                + (bAppoints ? "exam_appoints" : "exam_master") + " m"
                + " LEFT JOIN dept_dict r ON r.dept_code = m.req_dept LEFT JOIN dept_dict p ON p.dept_code = m.performed_by WHERE m.patient_id = :patient_id");
            bool bOut = clsQry.eQryType == IHDEnumQryType.OUT_PATIENT;
            bool bIn = clsQry.eQryType == IHDEnumQryType.IN_PATIENT;
            if (bOut && clsQry.dtVisitDate != null) sb.Append(" AND CAST(m.visit_date AS date) = CAST(:visit_date AS date)");
            if (bOut && clsQry.nVisitNo != null) sb.Append(" AND m.visit_no = :visit_no");
            if (bIn && clsQry.nVisitID != null) sb.Append(" AND m.visit_id = :visit_id");
            if (!string.IsNullOrEmpty(clsQry.strExamNo)) sb.Append(" AND m.exam_no = :exam_no");
            ISQLQuery q = Sql(sb.Append(" ORDER BY m.req_date_time, m.exam_no").ToString()).P("patient_id", clsQry.strPatID);
            if (bOut && clsQry.dtVisitDate != null) q.P("visit_date", clsQry.dtVisitDate);
            if (bOut && clsQry.nVisitNo != null) q.P("visit_no", clsQry.nVisitNo);
            if (bIn && clsQry.nVisitID != null) q.P("visit_id", clsQry.nVisitID);
            if (!string.IsNullOrEmpty(clsQry.strExamNo)) q.P("exam_no", clsQry.strExamNo);
            return Fill(clsList, q, r => new IHDPatExam
            {
                strName = S(r, "name"),
                strPatientID = S(r, "patient_id"),
                nVistiID = N(r, "visit_id"),
                nVistiNO = N(r, "visit_no"),
                dtVisitDate = DT(r, "visit_date"),
                strStudyUID = bAppoints ? null : S(r, "study_uid"),
                strExamClass = S(r, "exam_class"),
                strReqPhysician = S(r, "req_physician"),
                dtReqDateTime = DT(r, "req_date_time"),
                strExamNo = S(r, "exam_no"),
                strExamSubClass = S(r, "exam_sub_class"),
                eResultStatus = E<IHDEnumResultStatus>(r, "result_status"),
                strReporter = S(r, "reporter"),
                dtReportDateTime = DT(r, "report_date_time"),
                strTechnician = S(r, "technician"),
                dtExamDateTime = DT(r, "exam_date_time"),
                clsListPatExamItem = GetPatExamItems(S(r, "exam_no")),
                clsListExamEcgPath = GetExamEcgPaths(S(r, "exam_no")),
                strExamReason = S(r, "exam_reason"),
                strClinSymp = S(r, "clin_symp"),
                strPhysSign = S(r, "phys_sign"),
                strRelevantLabTest = S(r, "relevant_lab_test"),
                strRelevantDiag = S(r, "relevant_diag"),
                strClinDiag = S(r, "clin_diag"),
                strReqMemo = S(r, "req_memo"),
                strPerformedBy = S(r, "performed_by"),
                strPerformedByName = S(r, "performed_by_name"),
                ePriorityIndicator = E<IHDEnumPatExamAppoPriIndi>(r, "priority_indicator"),
                strTreatProcess = S(r, "treat_process"),
                eExamMode = E<IHDEnumExamMode>(r, "exam_mode"),
                strFacility = S(r, "facility"),
                dtScheculedDateTime = DT(r, "scheduled_date"),
                strExamGroup = S(r, "exam_group"),
                strReqDeptName = S(r, "req_dept_name"),
                strReqDeptCode = S(r, "req_dept")
            });
        }

        /// <summary>
        /// 一个检查号的心电图路径
        /// </summary>
        private IHDExamEcgPathList GetExamEcgPaths(string strExamNo)
        {
            IHDExamEcgPathList list = new IHDExamEcgPathList();
            Fill(list, Sql("SELECT exam_no, media, path FROM ecg_path_data WHERE exam_no = :exam_no ORDER BY path").P("exam_no", strExamNo),
                r => new IHDExamEcgPath { strExamNo = S(r, "exam_no"), strMedia = S(r, "media"), strPath = S(r, "path") });
            return list;
        }

        /// <summary>
        /// 检查的影像数据路径；报告标志值非空时不含该数据类型（报告）
        /// </summary>
        public int GetImagePathList(string strExamNo, string strReportFlagValue, IHDExamMasterItemDataList clsList)
        {
            bool bFlag = !string.IsNullOrEmpty(strReportFlagValue);
            ISQLQuery q = Sql("SELECT * FROM exam_master_item_data WHERE exam_no = :exam_no"
                + (bFlag ? " AND (data_type IS NULL OR data_type <> :data_type)" : "") + " ORDER BY serial_no").P("exam_no", strExamNo);
            if (bFlag) q.P("data_type", strReportFlagValue);
            return Fill(clsList, q, DataDeal.IHDDataView.ExamMasterItemDataDAO.Read);
        }

        /// <summary>
        /// 从序列取新的检查号
        /// </summary>
        public int FetchNewExamNo(ref string strExamNo)
        {
            strExamNo = NextVal("exam_no_seq").ToString();
            return 1;
        }
    }
}
