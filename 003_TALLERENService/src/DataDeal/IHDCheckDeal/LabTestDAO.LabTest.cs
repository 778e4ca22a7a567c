using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    public partial class LabTestDAO
    {
        private const string LAB_RESULT_SELECT = "SELECT r.test_no, r.item_no, r.print_order, r.report_item_name, r.report_item_code, r.result, r.units,"
            + " r.lower_limit, r.upper_limit, r.abnormal_indicator, r.result_date_time, r.print_context, m.patient_id, m.visit_id, m.notes_for_spcm,"
            + " m.requested_date_time, m.results_rpt_date_time, i.item_name FROM lab_result r JOIN lab_test_master m ON m.test_no = r.test_no"
            + " LEFT JOIN lab_test_items i ON i.test_no = r.test_no AND i.item_no = r.item_no";

        /// <summary>
        /// strSelect WHERE 1 = 1 加上值不为 null（列表不为空）的各条件 (条件, 参数名, 值)，再接 strOrder
        /// </summary>
        private ISQLQuery LabSqlWhere(string strSelect, string strOrder, params object[] arrCond)
        {
            StringBuilder sb = new StringBuilder(strSelect).Append(" WHERE 1 = 1");
            List<int> listUsed = new List<int>();
            for (int i = 0; i < arrCond.Length; i += 3)
            {
                object o = arrCond[i + 2];
                if (o != null && !(o is ICollection && ((ICollection)o).Count == 0))
                {
                    sb.Append(" AND ").Append(arrCond[i]);
                    listUsed.Add(i);
                }
            }
            ISQLQuery s = Sql(sb.Append(" ").Append(strOrder).ToString());
            foreach (int i in listUsed)
            {
                object o = arrCond[i + 2];
                if (o is ICollection)
                {
                    List<object> listValue = new List<object>();
                    foreach (object v in (ICollection)o)
                    {
                        listValue.Add(v is Enum ? Convert.ToInt32(v) : v);
                    }
                    s.SetParameterList((string)arrCond[i + 1], listValue);
                }
                else
                {
                    s.P((string)arrCond[i + 1], o is Enum ? Convert.ToInt32(o) : o);
                }
            }
            return s;
        }

        private static IHDLabTestApply ReadLabTestApply(IDictionary r)
        {
            IHDLabTestApply c = new IHDLabTestApply();
            c.clsPatBasicInfo = new IHDPatBasicInfo();
            c.clsPatBasicInfo.strPatientID = S(r, "patient_id");
            c.strTestNo = S(r, "test_no");
            c.ePriorityIndicator = E<IHDEnumLabTestApplyPrioIndi>(r, "priority_indicator");
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.strChargeType = S(r, "charge_type");
            c.nVisitID = N(r, "visit_id");
            c.strWorkingID = S(r, "working_id");
            c.dtExecuteDate = DT(r, "execute_date");
            c.nAge = N(r, "age");
            c.strSubject = S(r, "subject");
            c.strTestCause = S(r, "test_cause");
            c.strRelevantClinicDiag = S(r, "relevant_clinic_diag");
            c.strSpecimen = S(r, "specimen");
            c.strNotesForSpcm = S(r, "notes_for_spcm");
            c.dtRequestedDateTime = DT(r, "requested_date_time");
            c.strOrderingDept = S(r, "ordering_dept");
            c.strOrderingProvider = S(r, "ordering_provider");
            c.strPerformedBy = S(r, "performed_by");
            c.eResultStatus = E<IHDEnumLabResultStatus>(r, "result_status");
            c.dtResultsRptDateTime = DT(r, "results_rpt_date_time");
            c.dtSpcmSampleDateTime = DT(r, "spcm_sample_date_time");
            c.dtSpcmReceivedDateTime = DT(r, "spcm_received_date_time");
            c.strTranscriptionist = S(r, "transcriptionist");
            c.strVerifiedby = S(r, "verifiedby");
            c.dCosts = D(r, "costs");
            c.dCharges = D(r, "charges");
            c.eBillingIndicator = E<IHDEnumBillingIndicator>(r, "billing_indicator");
            c.ePrintIndicator = E<IHDEnumPrintIndicator>(r, "print_indicator");
            c.ePatientSource = E<IHDEnumPatientSource>(r, "patient_source");
            c.dtVisitDate = DT(r, "visit_date");
            c.nVisitNo = N(r, "visit_no");
            c.clsListLabTestItem = new IHDLabTestItemList();
            return c;
        }

        private static IHDLabTestItem ReadLabTestItem(IDictionary r)
        {
            return new IHDLabTestItem
            {
                strTestNo = S(r, "test_no"),
                nItemNo = N(r, "item_no"),
                strItemName = S(r, "item_name"),
                strItemCode = S(r, "item_code"),
                strAbnormalIndicator = S(r, "abnormal_indicator"),
                strResult = S(r, "result"),
                strUnits = S(r, "units"),
                strPrintContext = S(r, "print_context")
            };
        }

        private static IHDPatLabTestResult ReadPatLabTestResult(IDictionary r)
        {
            return new IHDPatLabTestResult
            {
                strTestNo = S(r, "test_no"),
                nItemNo = N(r, "item_no"),
                nPrintOrder = N(r, "print_order"),
                strReportItemName = S(r, "report_item_name"),
                strReportItemCode = S(r, "report_item_code"),
                strResult = S(r, "result"),
                strUnits = S(r, "units"),
                dLowerLimit = D(r, "lower_limit"),
                dUpperLimit = D(r, "upper_limit"),
                strAbnormalIndicator = S(r, "abnormal_indicator"),
                dtResultDateTime = DT(r, "result_date_time"),
                strPrintContext = S(r, "print_context"),
                strPatientId = S(r, "patient_id"),
                nVisitId = N(r, "visit_id"),
                strNotesForSpcm = S(r, "notes_for_spcm"),
                dtRequestedDateTime = DT(r, "requested_date_time"),
                dtResultsRptDateTime = DT(r, "results_rpt_date_time"),
                strItemName = S(r, "item_name")
            };
        }

        /// <summary>
        /// 检验申请项目（lab_test_items），按项目序号
        /// </summary>
        private IHDLabTestItemList GetLabTestItems(string strTestNo)
        {
            IHDLabTestItemList clsList = new IHDLabTestItemList();
            Fill(clsList, Sql("SELECT * FROM lab_test_items WHERE test_no = :test_no ORDER BY item_no").P("test_no", strTestNo), ReadLabTestItem);
            return clsList;
        }

        /// <summary>
        /// 病人有结果的报告项目（去重）
        /// </summary>
        public int GetLabResult(IHDLabResultQry q, ref IHDLabResultList clsList)
        {
            return Fill(clsList, LabSqlWhere("SELECT DISTINCT r.report_item_code, r.report_item_name FROM lab_result r JOIN lab_test_master m ON m.test_no = r.test_no",
                "ORDER BY r.report_item_code, r.report_item_name", "m.patient_id = :patient_id", "patient_id", q.strPatientId, "m.visit_id = :visit_id", "visit_id", q.nVisitId),
                r => new LANNEVELLabResult { strReportItemCode = S(r, "report_item_code"), strReportItemName = S(r, "report_item_name") });
        }

        /// <summary>
        /// 按检验号取检验申请及其项目
        /// </summary>
        public int GetLabTestByTestNo(string strTestNo, ref IHDPatLabTest clsPatLabTest)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT * FROM lab_test_master WHERE test_no = :test_no").P("test_no", strTestNo));
            if (listRow.Count > 0)
            {
                IDictionary r = listRow[0];
                clsPatLabTest = new IHDPatLabTest();
                clsPatLabTest.strTestNo = S(r, "test_no");
                clsPatLabTest.strSubject = S(r, "subject");
                clsPatLabTest.strTestCause = S(r, "test_cause");
                clsPatLabTest.strSpecimen = S(r, "specimen");
                clsPatLabTest.strNotesForSpcm = S(r, "notes_for_spcm");
                clsPatLabTest.dtRequestedDateTime = DT(r, "requested_date_time");
                clsPatLabTest.strOrderingProvider = S(r, "ordering_provider");
                clsPatLabTest.eResultStatus = E<IHDEnumResultStatus>(r, "result_status");
                clsPatLabTest.dtResultsRptDateTime = DT(r, "results_rpt_date_time");
                clsPatLabTest.ePriorityIndicator = E<IHDEnumLabTestMasterPriIndi>(r, "priority_indicator");
                clsPatLabTest.strRelevantClinicDiag = S(r, "relevant_clinic_diag");
                clsPatLabTest.strPerformedBy = S(r, "performed_by");
                clsPatLabTest.clsListLabTestItem = GetLabTestItems(strTestNo);
            }
            return listRow.Count;
        }

        /// <summary>
        /// 病人一次住院的检验号与报告时间
        /// </summary>
        public int GetLabTestNoAndDateList(string strPatientId, int nVisitId, ref IHDLabTestNoAndDateList clsList)
        {
            return Fill(clsList, Sql("SELECT test_no, results_rpt_date_time FROM lab_test_master WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " ORDER BY results_rpt_date_time, test_no").P("patient_id", strPatientId).P("visit_id", nVisitId),
                r => new IHDLabTestNoAndDate { strTestNo = S(r, "test_no"), dtResultDateTime = DT(r, "results_rpt_date_time") });
        }

        /// <summary>
        /// 病人一次就诊的全部检验申请及其项目：住院按住院次数，门诊按就诊号与就诊日期；可限结果状态
        /// </summary>
        public int GetPatLabTestAllList(IHDPatLabTestQry q, ref IHDLabTestApplyList clsList)
        {
            IHDLabTestApplyList clsFound = new IHDLabTestApplyList();
            int nCount = Fill(clsFound, LabSqlWhere("SELECT * FROM lab_test_master", "ORDER BY requested_date_time, test_no",
                "patient_id = :patient_id", "patient_id", q.strPatID,
                "visit_id = :visit_id", "visit_id", q.bIsInPat ? q.nVisitID : null,
                "visit_no = :visit_no", "visit_no", q.bIsInPat ? null : q.nVisitNo,
                "CAST(visit_date AS date) = CAST(:visit_date AS date)", "visit_date", q.bIsInPat ? null : q.dtVisitDate,
                "result_status IN (:result_status)", "result_status", q.eListResultStatus), ReadLabTestApply);
            foreach (IHDLabTestApply c in clsFound)
            {
                c.clsListLabTestItem = GetLabTestItems(c.strTestNo);
            }
            clsList.Clear();
            clsList.AddRange(clsFound);
            return nCount;
        }

        /// <summary>
        /// 病人各报告项目的最新结果（可限报告项目与标本）
        /// </summary>
        public int GetPatLabTestItemResultList(IHDPatLabTestItemResultQry q, ref IHDPatLabTestResultList clsList)
        {
            return Fill(clsList, LabSqlWhere(LAB_RESULT_SELECT.Replace("SELECT ", "SELECT DISTINCT ON (r.report_item_code) "),
                "ORDER BY r.report_item_code, r.result_date_time DESC NULLS LAST, r.test_no DESC",
                "m.patient_id = :patient_id", "patient_id", q.strPatientId,
                "r.report_item_code = :report_item_code", "report_item_code", q.strReportItemCode,
                "m.specimen = :specimen", "specimen", q.strSpecimen), ReadPatLabTestResult);
        }

        /// <summary>
        /// 临床提示：各查询病人（可限住院次数、申请科室）已审核报告的检验，提示其检验项目
        /// </summary>
        public int GetRemindCaption(IHDRemindCaptionQryList clsListQry, ref IHDRemindCaptionList clsList)
        {
            int nCount = 0;
            clsList.Clear();
            foreach (IHDRemindCaptionQry q in clsListQry)
            {
                nCount += Append(clsList, LabSqlWhere("SELECT patient_id, visit_id, subject FROM lab_test_master", "ORDER BY test_no",
                    "result_status = :result_status", "result_status", IHDEnumLabResultStatus.VALIDATE_REPORT,
                    "patient_id = :patient_id", "patient_id", q.strPatientID,
                    "visit_id = :visit_id", "visit_id", q.nVisitID,
                    "ordering_dept = :ordering_dept", "ordering_dept", q.strDeptCode),
                    r => new IHDRemindCaption { strPatientID = S(r, "patient_id"), nVisitID = N(r, "visit_id"), strRemindCaption = S(r, "subject") });
            }
            return nCount;
        }

        /// <summary>
        /// 病人检验的标本（去重；可限住院次数、有该报告项目结果的检验）
        /// </summary>
        public int GetSpecimen(IHDGetSpecimenQry q, ref List<string> listSpecimen)
        {
            return Fill(listSpecimen, LabSqlWhere("SELECT DISTINCT m.specimen FROM lab_test_master m", "AND m.specimen IS NOT NULL ORDER BY m.specimen",
                "m.patient_id = :patient_id", "patient_id", q.strPatientId,
                "m.visit_id = :visit_id", "visit_id", q.nVisitId,
                "EXISTS (SELECT 1 FROM lab_result r WHERE r.test_no = m.test_no AND r.report_item_code = :report_item_code)", "report_item_code", q.strReportItemCode),
                r => S(r, "specimen"));
        }

        /// <summary>
        /// 检验申请主记录（病人、住院次数、就诊号、报告时间范围、检验号，空者不限）
        /// </summary>
        public int SearchLabTestMaster(IHDPatLabTestMasterQry q, ref IHDLabTestApplyList clsList)
        {
            return Fill(clsList, LabSqlWhere("SELECT * FROM lab_test_master", "ORDER BY requested_date_time, test_no",
                "patient_id = :patient_id", "patient_id", q.strPatientId,
                "visit_id = :visit_id", "visit_id", q.nVisitID,
                "visit_no = :visit_no", "visit_no", q.nVisitNo,
                "results_rpt_date_time >= :rpt_from", "rpt_from", q.dtResultRPTDateTimeFrom,
                "results_rpt_date_time <= :rpt_to", "rpt_to", q.dtResultRPTDateTimeTo,
                "test_no = :test_no", "test_no", q.strTestNo), ReadLabTestApply);
        }

        /// <summary>
        /// 检验申请及其结果：结果作为项目（报告项目编码、名称、结果、单位、异常标志）；给了报告项目时只取有该项目结果的申请及该项目的结果
        /// </summary>
        public int SearchLabTestMasterAndResult(IHDLabTestResultQry q, ref IHDLabTestApplyList clsList)
        {
            IHDLabTestApplyList clsFound = new IHDLabTestApplyList();
            int nCount = Fill(clsFound, LabSqlWhere("SELECT m.* FROM lab_test_master m", "ORDER BY m.requested_date_time, m.test_no",
                "m.patient_id = :patient_id", "patient_id", q.strPatientId,
                "m.visit_id = :visit_id", "visit_id", q.nVisitId,
                "m.result_status = :result_status", "result_status", q.eLabResultStatus,
                "m.test_no = :test_no", "test_no", q.strTestNo,
                "m.specimen = :specimen", "specimen", q.strSpecimen,
                "EXISTS (SELECT 1 FROM lab_result r WHERE r.test_no = m.test_no AND r.report_item_code = :report_item_code)", "report_item_code", q.strReportItemCode),
                ReadLabTestApply);
            foreach (IHDLabTestApply c in clsFound)
            {
                Fill(c.clsListLabTestItem, LabSqlWhere("SELECT * FROM lab_result", "ORDER BY print_order, item_no",
                    "test_no = :test_no", "test_no", c.strTestNo, "report_item_code = :report_item_code", "report_item_code", q.strReportItemCode),
                    r => new IHDLabTestItem
                    {
                        strTestNo = S(r, "test_no"),
                        nItemNo = N(r, "item_no"),
                        strItemName = S(r, "report_item_name"),
                        strItemCode = S(r, "report_item_code"),
                        strAbnormalIndicator = S(r, "abnormal_indicator"),
                        strResult = S(r, "result"),
                        strUnits = S(r, "units"),
                        strPrintContext = S(r, "print_context")
                    });
            }
            clsList.Clear();
            clsList.AddRange(clsFound);
            return nCount;
        }

        /// <summary>
        /// 检验结果（病人、住院次数、报告项目、结果状态、检验号、标本，空者不限）
        /// </summary>
        public int SearchLabTestResult(IHDLabTestResultQry q, ref IHDPatLabTestResultList clsList)
        {
            return Fill(clsList, LabSqlWhere(LAB_RESULT_SELECT, "ORDER BY m.requested_date_time, r.test_no, r.print_order, r.item_no",
                "m.patient_id = :patient_id", "patient_id", q.strPatientId,
                "m.visit_id = :visit_id", "visit_id", q.nVisitId,
                "r.report_item_code = :report_item_code", "report_item_code", q.strReportItemCode,
                "m.result_status = :result_status", "result_status", q.eLabResultStatus,
                "r.test_no = :test_no", "test_no", q.strTestNo,
                "m.specimen = :specimen", "specimen", q.strSpecimen), ReadPatLabTestResult);
        }
    }
}
