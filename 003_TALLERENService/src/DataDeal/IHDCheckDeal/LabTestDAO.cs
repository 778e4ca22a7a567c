/*
 * Reads lab requests, request items and results from lab_test_master, lab_test_items and
 * lab_result as native SQL through NHibernate, and maps each row into data-model objects. Most
 * searches go through LabSqlWhere, which turns flat (condition, parameter name, value) triples
 * into a WHERE clause holding only the filters that were given, so a null field in a query object
 * means no limit on that column. The row readers are shared across methods and depend on the
 * column names each SELECT returns. Request searches fill the parent list first, then run one
 * further query per request to fill its item list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestDAO：数据访问
    /// </summary>
    public class LabTestDAO : DAOBase
    {
        public LabTestDAO(ISession session) : base(session) { }

        /// <summary>
        /// 有已出结果（VALIDATE_REPORT）检验的病人提示：bIn 时为在病区/科室（strDeptCode）的在院病人，
        /// 否则为不在院的、由该用户（strDBUser）在该科室申请的病人
        /// </summary>
        public int GetRemindCaption(IHDRemindCaptionQry clsRemindCaptionQry, bool bIn, ref IHDRemindCaptionList clsListRemindCaption)
        {
            // The query text is built first and parameters are bound after, so each placeholder
            // appended below needs a matching SetParam further down, under the same condition.
            StringBuilder sb = new StringBuilder("SELECT l.patient_id, l.visit_id, l.subject FROM lab_test_master l");
            if (bIn)
            {
                // The inner join keeps only tests whose patient and visit still have a
                // pats_in_hospital row.
                sb.Append(" JOIN pats_in_hospital h ON h.patient_id = l.patient_id AND h.visit_id = l.visit_id WHERE l.result_status = :result_status");
                if (clsRemindCaptionQry.strDeptCode != null)
                {
                    // :dept_code appears twice, and a named parameter binds every occurrence, so
                    // one SetParam covers both the ward match and the department match.
                    sb.Append(" AND (h.ward_code = :dept_code OR h.dept_code = :dept_code)");
                }
            }
            else
            {
                // This is the opposite case: NOT EXISTS keeps tests whose patient and visit have
                // no pats_in_hospital row.
                sb.Append(" WHERE l.result_status = :result_status AND NOT EXISTS (SELECT 1 FROM pats_in_hospital h WHERE h.patient_id = l.patient_id AND h.visit_id = l.visit_id)");
                if (clsRemindCaptionQry.strDBUser != null)
                {
                    // The user filter exists only in this branch, which is why the binding of
                    // db_user below also tests !bIn.
                    sb.Append(" AND l.ordering_provider = :db_user");
                }
                if (clsRemindCaptionQry.strDeptCode != null)
                {
                    // Here the department is matched against the requesting department of the
                    // test, not against a ward.
                    sb.Append(" AND l.ordering_dept = :dept_code");
                }
            }
            // The patient and visit limits apply in both branches.
            if (clsRemindCaptionQry.strPatientID != null)
            {
                sb.Append(" AND l.patient_id = :patient_id");
            }
            if (clsRemindCaptionQry.nVisitID != null)
            {
                sb.Append(" AND l.visit_id = :visit_id");
            }
            // ORDER BY is added last, after every optional condition.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY l.patient_id, l.test_no").ToString());
            // This is always bound, since both branches contain :result_status. The enum value is
            // passed as it is, while LabSqlWhere converts enums to Int32.
            clsQuery.SetParam("result_status", IHDEnumResultStatus.VALIDATE_REPORT);
            if (clsRemindCaptionQry.strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", clsRemindCaptionQry.strDeptCode);
            }
            // This mirrors the append condition above: when bIn is true the text has no :db_user,
            // so strDBUser is not bound even if it is set.
            if (!bIn && clsRemindCaptionQry.strDBUser != null)
            {
                clsQuery.SetParam("db_user", clsRemindCaptionQry.strDBUser);
            }
            if (clsRemindCaptionQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsRemindCaptionQry.strPatientID);
            }
            if (clsRemindCaptionQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsRemindCaptionQry.nVisitID);
            }
            // Each row becomes an IHDRemindCaption whose caption is the test subject, so a patient
            // with several matching tests gets several entries.
            return Fill(clsListRemindCaption, clsQuery, clsRow => new IHDRemindCaption
            {
                strPatientID = ReadString(clsRow, "patient_id"),
                nVisitID = ReadInt(clsRow, "visit_id"),
                strRemindCaption = ReadString(clsRow, "subject")
            });
        }

        /// <summary>
        /// Shared result SELECT. The LEFT JOIN to lab_test_items keeps results that have no
        /// matching request item, with item_name null. Column names match the keys read by
        /// ReadPatLabTestResult. The text must contain "SELECT " only at its start for the DISTINCT
        /// ON rewrite in GetPatLabTestItemResultList.
        /// </summary>
        private const string LAB_RESULT_SELECT = "SELECT r.test_no, r.item_no, r.print_order, r.report_item_name, r.report_item_code, r.result, r.units,"
            + " r.lower_limit, r.upper_limit, r.abnormal_indicator, r.result_date_time, r.print_context, m.patient_id, m.visit_id, m.notes_for_spcm,"
            + " m.requested_date_time, m.results_rpt_date_time, i.item_name FROM lab_result r JOIN lab_test_master m ON m.test_no = r.test_no"
            + " LEFT JOIN lab_test_items i ON i.test_no = r.test_no AND i.item_no = r.item_no";

        /// <summary>
        /// strSelect WHERE 1 = 1 加上值不为 null（列表不为空）的各条件 (条件, 参数名, 值)，再接 strOrder
        /// </summary>
        private ISQLQuery LabSqlWhere(string strSelect, string strOrder, params object[] arrCond)
        {
            // "WHERE 1 = 1" lets every kept condition start with " AND ", whether or not any other
            // condition is kept.
            StringBuilder sb = new StringBuilder(strSelect).Append(" WHERE 1 = 1");
            // Records the start index of each kept triple, so the binding pass binds exactly the
            // placeholders that went into the text.
            List<int> listUsed = new List<int>();
            // arrCond is read in steps of three (condition, parameter name, value). Its length
            // must be a multiple of three, or arrCond[i + 2] throws IndexOutOfRangeException.
            for (int i = 0; i < arrCond.Length; i += 3)
            {
                object objValue = arrCond[i + 2];
                // A null value or an empty collection drops the condition. A string is not an
                // ICollection, so an empty string still adds its condition. Example: ("patient_id
                // = :patient_id", "patient_id", "P1", "visit_id = :visit_id", "visit_id", null)
                // yields "... WHERE 1 = 1 AND patient_id = :patient_id" and binds only patient_id.
                if (objValue != null && !(objValue is ICollection && ((ICollection)objValue).Count == 0))
                {
                    sb.Append(" AND ").Append(arrCond[i]);
                    listUsed.Add(i);
                }
            }
            // strOrder follows the conditions directly, so a caller can put extra AND conditions
            // ahead of its ORDER BY, as GetSpecimen does.
            ISQLQuery clsQuery = Sql(sb.Append(" ").Append(strOrder).ToString());
            foreach (int nIndex in listUsed)
            {
                object objValue = arrCond[nIndex + 2];
                // A collection binds through NHibernate's SetParameterList, which expands an IN
                // (:name) placeholder to one value per element.
                if (objValue is ICollection)
                {
                    List<object> listValue = new List<object>();
                    foreach (object objItem in (ICollection)objValue)
                    {
                        // Enum elements become their Int32 values, so an enum list binds as
                        // integers.
                        listValue.Add(objItem is Enum ? Convert.ToInt32(objItem) : objItem);
                    }
                    clsQuery.SetParameterList((string)arrCond[nIndex + 1], listValue);
                }
                else
                {
                    // A scalar enum is converted the same way; other values pass through
                    // unchanged.
                    clsQuery.SetParam((string)arrCond[nIndex + 1], objValue is Enum ? Convert.ToInt32(objValue) : objValue);
                }
            }
            return clsQuery;
        }

        /// <summary>
        /// Maps a whole lab_test_master row (SELECT * or m.*). Only the patient ID of
        /// clsPatBasicInfo is filled. The item list starts empty here; SearchLabTestMasterAndResult
        /// fills this very instance, so it must not be left null.
        /// </summary>
        private static IHDLabTestApply ReadLabTestApply(IDictionary clsRow)
        {
            IHDLabTestApply clsLabTestApply = new IHDLabTestApply();
            clsLabTestApply.clsPatBasicInfo = new IHDPatBasicInfo();
            clsLabTestApply.clsPatBasicInfo.strPatientID = ReadString(clsRow, "patient_id");
            clsLabTestApply.strTestNo = ReadString(clsRow, "test_no");
            clsLabTestApply.ePriorityIndicator = ReadEnum<IHDEnumLabTestApplyPrioIndi>(clsRow, "priority_indicator");
            clsLabTestApply.strName = ReadString(clsRow, "name");
            clsLabTestApply.strSex = ReadString(clsRow, "sex");
            clsLabTestApply.strChargeType = ReadString(clsRow, "charge_type");
            clsLabTestApply.nVisitID = ReadInt(clsRow, "visit_id");
            clsLabTestApply.strWorkingID = ReadString(clsRow, "working_id");
            clsLabTestApply.dtExecuteDate = ReadDateTime(clsRow, "execute_date");
            clsLabTestApply.nAge = ReadInt(clsRow, "age");
            clsLabTestApply.strSubject = ReadString(clsRow, "subject");
            clsLabTestApply.strTestCause = ReadString(clsRow, "test_cause");
            clsLabTestApply.strRelevantClinicDiag = ReadString(clsRow, "relevant_clinic_diag");
            clsLabTestApply.strSpecimen = ReadString(clsRow, "specimen");
            clsLabTestApply.strNotesForSpcm = ReadString(clsRow, "notes_for_spcm");
            clsLabTestApply.dtRequestedDateTime = ReadDateTime(clsRow, "requested_date_time");
            clsLabTestApply.strOrderingDept = ReadString(clsRow, "ordering_dept");
            clsLabTestApply.strOrderingProvider = ReadString(clsRow, "ordering_provider");
            clsLabTestApply.strPerformedBy = ReadString(clsRow, "performed_by");
            clsLabTestApply.eResultStatus = ReadEnum<IHDEnumLabResultStatus>(clsRow, "result_status");
            clsLabTestApply.dtResultsRptDateTime = ReadDateTime(clsRow, "results_rpt_date_time");
            clsLabTestApply.dtSpcmSampleDateTime = ReadDateTime(clsRow, "spcm_sample_date_time");
            clsLabTestApply.dtSpcmReceivedDateTime = ReadDateTime(clsRow, "spcm_received_date_time");
            clsLabTestApply.strTranscriptionist = ReadString(clsRow, "transcriptionist");
            clsLabTestApply.strVerifiedby = ReadString(clsRow, "verifiedby");
            clsLabTestApply.dCosts = ReadDouble(clsRow, "costs");
            clsLabTestApply.dCharges = ReadDouble(clsRow, "charges");
            clsLabTestApply.eBillingIndicator = ReadEnum<IHDEnumBillingIndicator>(clsRow, "billing_indicator");
            clsLabTestApply.ePrintIndicator = ReadEnum<IHDEnumPrintIndicator>(clsRow, "print_indicator");
            clsLabTestApply.ePatientSource = ReadEnum<IHDEnumPatientSource>(clsRow, "patient_source");
            clsLabTestApply.dtVisitDate = ReadDateTime(clsRow, "visit_date");
            clsLabTestApply.nVisitNo = ReadInt(clsRow, "visit_no");
            clsLabTestApply.clsListLabTestItem = new IHDLabTestItemList();
            return clsLabTestApply;
        }

        /// <summary>
        /// Maps a lab_test_items row for GetLabTestItems.
        /// </summary>
        private static IHDLabTestItem ReadLabTestItem(IDictionary clsRow)
        {
            return new IHDLabTestItem
            {
                strTestNo = ReadString(clsRow, "test_no"),
                nItemNo = ReadInt(clsRow, "item_no"),
                strItemName = ReadString(clsRow, "item_name"),
                strItemCode = ReadString(clsRow, "item_code"),
                strAbnormalIndicator = ReadString(clsRow, "abnormal_indicator"),
                strResult = ReadString(clsRow, "result"),
                strUnits = ReadString(clsRow, "units"),
                strPrintContext = ReadString(clsRow, "print_context")
            };
        }

        /// <summary>
        /// Maps a row shaped by LAB_RESULT_SELECT; item_name comes from the left join and may be
        /// null.
        /// </summary>
        private static IHDPatLabTestResult ReadPatLabTestResult(IDictionary clsRow)
        {
            return new IHDPatLabTestResult
            {
                strTestNo = ReadString(clsRow, "test_no"),
                nItemNo = ReadInt(clsRow, "item_no"),
                nPrintOrder = ReadInt(clsRow, "print_order"),
                strReportItemName = ReadString(clsRow, "report_item_name"),
                strReportItemCode = ReadString(clsRow, "report_item_code"),
                strResult = ReadString(clsRow, "result"),
                strUnits = ReadString(clsRow, "units"),
                dLowerLimit = ReadDouble(clsRow, "lower_limit"),
                dUpperLimit = ReadDouble(clsRow, "upper_limit"),
                strAbnormalIndicator = ReadString(clsRow, "abnormal_indicator"),
                dtResultDateTime = ReadDateTime(clsRow, "result_date_time"),
                strPrintContext = ReadString(clsRow, "print_context"),
                strPatientId = ReadString(clsRow, "patient_id"),
                nVisitId = ReadInt(clsRow, "visit_id"),
                strNotesForSpcm = ReadString(clsRow, "notes_for_spcm"),
                dtRequestedDateTime = ReadDateTime(clsRow, "requested_date_time"),
                dtResultsRptDateTime = ReadDateTime(clsRow, "results_rpt_date_time"),
                strItemName = ReadString(clsRow, "item_name")
            };
        }

        /// <summary>
        /// 检验申请项目（lab_test_items），按项目序号
        /// </summary>
        private IHDLabTestItemList GetLabTestItems(string strTestNo)
        {
            // Each call makes a fresh list, so each request gets its own item list from one query
            // per test number.
            IHDLabTestItemList clsList = new IHDLabTestItemList();
            Fill(clsList, Sql("SELECT * FROM lab_test_items WHERE test_no = :test_no ORDER BY item_no").SetParam("test_no", strTestNo), ReadLabTestItem);
            return clsList;
        }

        /// <summary>
        /// 病人有结果的报告项目（去重）
        /// </summary>
        public int GetLabResult(IHDLabResultQry clsLabResultQry, ref IHDLabResultList clsList)
        {
            // Both filters are optional through LabSqlWhere. DISTINCT returns each (code, name)
            // pair once, so a code recorded under two names appears twice. With no patient and no
            // visit given, all of lab_result is read.
            return Fill(clsList, LabSqlWhere("SELECT DISTINCT r.report_item_code, r.report_item_name FROM lab_result r JOIN lab_test_master m ON m.test_no = r.test_no",
                "ORDER BY r.report_item_code, r.report_item_name", "m.patient_id = :patient_id", "patient_id", clsLabResultQry.strPatientId, "m.visit_id = :visit_id", "visit_id", clsLabResultQry.nVisitId),
                clsRow => new LANNEVELLabResult { strReportItemCode = ReadString(clsRow, "report_item_code"), strReportItemName = ReadString(clsRow, "report_item_name") });
        }

        /// <summary>
        /// 按检验号取检验申请及其项目
        /// </summary>
        public int GetLabTestByTestNo(string strTestNo, ref IHDPatLabTest clsPatLabTest)
        {
            // Only the first returned row is mapped, even if several rows share the test number.
            IList<IDictionary> listRow = Select(Sql("SELECT * FROM lab_test_master WHERE test_no = :test_no").SetParam("test_no", strTestNo));
            // With no row, clsPatLabTest is left exactly as the caller passed it; a return value
            // of 0 is the way to tell.
            if (listRow.Count > 0)
            {
                IDictionary clsRow = listRow[0];
                clsPatLabTest = new IHDPatLabTest();
                clsPatLabTest.strTestNo = ReadString(clsRow, "test_no");
                clsPatLabTest.strSubject = ReadString(clsRow, "subject");
                clsPatLabTest.strTestCause = ReadString(clsRow, "test_cause");
                clsPatLabTest.strSpecimen = ReadString(clsRow, "specimen");
                clsPatLabTest.strNotesForSpcm = ReadString(clsRow, "notes_for_spcm");
                clsPatLabTest.dtRequestedDateTime = ReadDateTime(clsRow, "requested_date_time");
                clsPatLabTest.strOrderingProvider = ReadString(clsRow, "ordering_provider");
                clsPatLabTest.eResultStatus = ReadEnum<IHDEnumResultStatus>(clsRow, "result_status");
                clsPatLabTest.dtResultsRptDateTime = ReadDateTime(clsRow, "results_rpt_date_time");
                clsPatLabTest.ePriorityIndicator = ReadEnum<IHDEnumLabTestMasterPriIndi>(clsRow, "priority_indicator");
                clsPatLabTest.strRelevantClinicDiag = ReadString(clsRow, "relevant_clinic_diag");
                clsPatLabTest.strPerformedBy = ReadString(clsRow, "performed_by");
                // The items are read in a second query, keyed by the argument strTestNo.
                clsPatLabTest.clsListLabTestItem = GetLabTestItems(strTestNo);
            }
            // Returns the number of matched master rows, not the number of items.
            return listRow.Count;
        }

        /// <summary>
        /// 病人一次住院的检验号与报告时间
        /// </summary>
        public int GetLabTestNoAndDateList(string strPatientId, int nVisitId, ref IHDLabTestNoAndDateList clsList)
        {
            // Patient and visit are always bound here. Rows are ordered by report time, then by
            // test number.
            return Fill(clsList, Sql("SELECT test_no, results_rpt_date_time FROM lab_test_master WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " ORDER BY results_rpt_date_time, test_no").SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId),
                clsRow => new IHDLabTestNoAndDate { strTestNo = ReadString(clsRow, "test_no"), dtResultDateTime = ReadDateTime(clsRow, "results_rpt_date_time") });
        }

        /// <summary>
        /// 病人一次就诊的全部检验申请及其项目：住院按住院次数，门诊按就诊号与就诊日期；可限结果状态
        /// </summary>
        public int GetPatLabTestAllList(IHDPatLabTestQry clsPatLabTestQry, ref IHDLabTestApplyList clsList)
        {
            // For an inpatient (bIsInPat) only visit_id is filtered. For an outpatient, null is
            // passed for visit_id so that condition drops, and visit_no and the date part of
            // visit_date are filtered instead. The CAST to date means any time of day on that date
            // matches. An empty or null status list leaves the status unlimited.
            int nCount = Fill(clsList, LabSqlWhere("SELECT * FROM lab_test_master", "ORDER BY requested_date_time, test_no",
                "patient_id = :patient_id", "patient_id", clsPatLabTestQry.strPatID,
                "visit_id = :visit_id", "visit_id", clsPatLabTestQry.bIsInPat ? clsPatLabTestQry.nVisitID : null,
                "visit_no = :visit_no", "visit_no", clsPatLabTestQry.bIsInPat ? null : clsPatLabTestQry.nVisitNo,
                "CAST(visit_date AS date) = CAST(:visit_date AS date)", "visit_date", clsPatLabTestQry.bIsInPat ? null : clsPatLabTestQry.dtVisitDate,
                "result_status IN (:result_status)", "result_status", clsPatLabTestQry.eListResultStatus), ReadLabTestApply);
            // One extra query per request loads its items from lab_test_items, replacing the empty
            // list set by ReadLabTestApply.
            foreach (IHDLabTestApply clsLabTestApply in clsList)
            {
                clsLabTestApply.clsListLabTestItem = GetLabTestItems(clsLabTestApply.strTestNo);
            }
            // The count is of requests, not of items.
            return nCount;
        }

        /// <summary>
        /// 病人各报告项目的最新结果（可限报告项目与标本）
        /// </summary>
        public int GetPatLabTestItemResultList(IHDPatLabTestItemResultQry clsPatLabTestItemResultQry, ref IHDPatLabTestResultList clsList)
        {
            // DISTINCT ON (a PostgreSQL form) keeps the first row per report_item_code under the
            // ORDER BY, whose leading expression must match it. Each code therefore yields its
            // latest result by result_date_time. A row with no time is chosen only when none of
            // that code's rows has one, and ties go to the larger test_no. Example: a code with
            // results at 08:00 and 10:00 returns only the 10:00 row.
            return Fill(clsList, LabSqlWhere(LAB_RESULT_SELECT.Replace("SELECT ", "SELECT DISTINCT ON (r.report_item_code) "),
                "ORDER BY r.report_item_code, r.result_date_time DESC NULLS LAST, r.test_no DESC",
                "m.patient_id = :patient_id", "patient_id", clsPatLabTestItemResultQry.strPatientId,
                "r.report_item_code = :report_item_code", "report_item_code", clsPatLabTestItemResultQry.strReportItemCode,
                "m.specimen = :specimen", "specimen", clsPatLabTestItemResultQry.strSpecimen), ReadPatLabTestResult);
        }

        /// <summary>
        /// 临床提示：各查询病人（可限住院次数、申请科室）已审核报告的检验，提示其检验项目
        /// </summary>
        public int GetRemindCaption(IHDRemindCaptionQryList clsListQry, ref IHDRemindCaptionList clsList)
        {
            // Unlike the overload above, this one has no in-hospital join and filters on the
            // requesting department only.
            int nCount = 0;
            // The list is cleared once, then every query appends to it; an empty query list gives
            // 0 and an empty list.
            clsList.Clear();
            foreach (IHDRemindCaptionQry clsRemindCaptionQry in clsListQry)
            {
                // The status is never null, so it is always applied; each query's patient, visit
                // and department limits are optional. A test matched by two queries is returned
                // twice.
                nCount += Append(clsList, LabSqlWhere("SELECT patient_id, visit_id, subject FROM lab_test_master", "ORDER BY test_no",
                    "result_status = :result_status", "result_status", IHDEnumLabResultStatus.VALIDATE_REPORT,
                    "patient_id = :patient_id", "patient_id", clsRemindCaptionQry.strPatientID,
                    "visit_id = :visit_id", "visit_id", clsRemindCaptionQry.nVisitID,
                    "ordering_dept = :ordering_dept", "ordering_dept", clsRemindCaptionQry.strDeptCode),
                    clsRow => new IHDRemindCaption { strPatientID = ReadString(clsRow, "patient_id"), nVisitID = ReadInt(clsRow, "visit_id"), strRemindCaption = ReadString(clsRow, "subject") });
            }
            return nCount;
        }

        /// <summary>
        /// 病人检验的标本（去重；可限住院次数、有该报告项目结果的检验）
        /// </summary>
        public int GetSpecimen(IHDGetSpecimenQry clsGetSpecimenQry, ref List<string> listSpecimen)
        {
            // The strOrder argument begins with AND m.specimen IS NOT NULL, which LabSqlWhere
            // places after the optional conditions. Null specimens are excluded, and each specimen
            // is listed once.
            return Fill(listSpecimen, LabSqlWhere("SELECT DISTINCT m.specimen FROM lab_test_master m", "AND m.specimen IS NOT NULL ORDER BY m.specimen",
                "m.patient_id = :patient_id", "patient_id", clsGetSpecimenQry.strPatientId,
                "m.visit_id = :visit_id", "visit_id", clsGetSpecimenQry.nVisitId,
                "EXISTS (SELECT 1 FROM lab_result r WHERE r.test_no = m.test_no AND r.report_item_code = :report_item_code)", "report_item_code", clsGetSpecimenQry.strReportItemCode),
                clsRow => ReadString(clsRow, "specimen"));
        }

        /// <summary>
        /// 检验申请主记录（病人、住院次数、就诊号、报告时间范围、检验号，空者不限）
        /// </summary>
        public int SearchLabTestMaster(IHDPatLabTestMasterQry clsPatLabTestMasterQry, ref IHDLabTestApplyList clsList)
        {
            // Every filter is optional, so with all of them null every master row is returned. The
            // report time bounds are inclusive at both ends. Item lists stay empty.
            return Fill(clsList, LabSqlWhere("SELECT * FROM lab_test_master", "ORDER BY requested_date_time, test_no",
                "patient_id = :patient_id", "patient_id", clsPatLabTestMasterQry.strPatientId,
                "visit_id = :visit_id", "visit_id", clsPatLabTestMasterQry.nVisitID,
                "visit_no = :visit_no", "visit_no", clsPatLabTestMasterQry.nVisitNo,
                "results_rpt_date_time >= :rpt_from", "rpt_from", clsPatLabTestMasterQry.dtResultRPTDateTimeFrom,
                "results_rpt_date_time <= :rpt_to", "rpt_to", clsPatLabTestMasterQry.dtResultRPTDateTimeTo,
                "test_no = :test_no", "test_no", clsPatLabTestMasterQry.strTestNo), ReadLabTestApply);
        }

        /// <summary>
        /// 检验申请及其结果：结果作为项目（报告项目编码、名称、结果、单位、异常标志）；给了报告项目时只取有该项目结果的申请及该项目的结果
        /// </summary>
        public int SearchLabTestMasterAndResult(IHDLabTestResultQry clsLabTestResultQry, ref IHDLabTestApplyList clsList)
        {
            // EXISTS keeps only requests with at least one result for the given report code;
            // without a code, this condition drops.
            int nCount = Fill(clsList, LabSqlWhere("SELECT m.* FROM lab_test_master m", "ORDER BY m.requested_date_time, m.test_no",
                "m.patient_id = :patient_id", "patient_id", clsLabTestResultQry.strPatientId,
                "m.visit_id = :visit_id", "visit_id", clsLabTestResultQry.nVisitId,
                "m.result_status = :result_status", "result_status", clsLabTestResultQry.eLabResultStatus,
                "m.test_no = :test_no", "test_no", clsLabTestResultQry.strTestNo,
                "m.specimen = :specimen", "specimen", clsLabTestResultQry.strSpecimen,
                "EXISTS (SELECT 1 FROM lab_result r WHERE r.test_no = m.test_no AND r.report_item_code = :report_item_code)", "report_item_code", clsLabTestResultQry.strReportItemCode),
                ReadLabTestApply);
            foreach (IHDLabTestApply clsLabTestApply in clsList)
            {
                // Fills the list created by ReadLabTestApply with lab_result rows, mapping the
                // report item name and code into the item name and code. The same report-code
                // limit applies, so only that item's results are listed. The return value of this
                // Fill is ignored.
                Fill(clsLabTestApply.clsListLabTestItem, LabSqlWhere("SELECT * FROM lab_result", "ORDER BY print_order, item_no",
                    "test_no = :test_no", "test_no", clsLabTestApply.strTestNo, "report_item_code = :report_item_code", "report_item_code", clsLabTestResultQry.strReportItemCode),
                    clsRow => new IHDLabTestItem
                    {
                        strTestNo = ReadString(clsRow, "test_no"),
                        nItemNo = ReadInt(clsRow, "item_no"),
                        strItemName = ReadString(clsRow, "report_item_name"),
                        strItemCode = ReadString(clsRow, "report_item_code"),
                        strAbnormalIndicator = ReadString(clsRow, "abnormal_indicator"),
                        strResult = ReadString(clsRow, "result"),
                        strUnits = ReadString(clsRow, "units"),
                        strPrintContext = ReadString(clsRow, "print_context")
                    });
            }
            // Returns the request count; result rows are not counted.
            return nCount;
        }

        /// <summary>
        /// 检验结果（病人、住院次数、报告项目、结果状态、检验号、标本，空者不限）
        /// </summary>
        public int SearchLabTestResult(IHDLabTestResultQry clsLabTestResultQry, ref IHDPatLabTestResultList clsList)
        {
            // Returns flat result rows, one per lab_result row that passes the filters, ordered by
            // request time, test, print order and item number.
            return Fill(clsList, LabSqlWhere(LAB_RESULT_SELECT, "ORDER BY m.requested_date_time, r.test_no, r.print_order, r.item_no",
                "m.patient_id = :patient_id", "patient_id", clsLabTestResultQry.strPatientId,
                "m.visit_id = :visit_id", "visit_id", clsLabTestResultQry.nVisitId,
                "r.report_item_code = :report_item_code", "report_item_code", clsLabTestResultQry.strReportItemCode,
                "m.result_status = :result_status", "result_status", clsLabTestResultQry.eLabResultStatus,
                "r.test_no = :test_no", "test_no", clsLabTestResultQry.strTestNo,
                "m.specimen = :specimen", "specimen", clsLabTestResultQry.strSpecimen), ReadPatLabTestResult);
        }
    }
}
