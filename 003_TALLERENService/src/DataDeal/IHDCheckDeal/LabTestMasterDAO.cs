/*
 * Writes and queries lab_test_master. It inserts and deletes a request row, checks whether a test
 * number exists, draws the next number from the lab_test_no_seq sequence, and reads the result
 * status of a set of test numbers. All SQL is native, with named parameters bound one by one.
 */
using System;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestMasterDAO：数据访问
    /// </summary>
    public class LabTestMasterDAO : DAOBase
    {
        public LabTestMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// 插入检验申请主记录（病人ID取自 clsPatBasicInfo）
        /// </summary>
        public int InsertPatLabTestMaster(IHDLabTestApply clsLabTestApply)
        {
            // The column list, the value placeholders and the SetParam calls must stay in step, so
            // a column added to one needs the other two. Enum fields are passed to SetParam as
            // they are. patient_id is read from clsPatBasicInfo and binds null when that object is
            // missing.
            return Execute(Sql("INSERT INTO lab_test_master (test_no, priority_indicator, patient_id, name, sex, charge_type, visit_id, working_id, execute_date,"
                + " age, subject, test_cause, relevant_clinic_diag, specimen, notes_for_spcm, requested_date_time, ordering_dept, ordering_provider, performed_by,"
                + " result_status, results_rpt_date_time, spcm_sample_date_time, spcm_received_date_time, transcriptionist, verifiedby, costs, charges,"
                + " billing_indicator, print_indicator, patient_source, visit_date, visit_no)"
                + " VALUES (:test_no, :priority_indicator, :patient_id, :name, :sex, :charge_type, :visit_id, :working_id, :execute_date,"
                + " :age, :subject, :test_cause, :relevant_clinic_diag, :specimen, :notes_for_spcm, :requested_date_time, :ordering_dept, :ordering_provider, :performed_by,"
                + " :result_status, :results_rpt_date_time, :spcm_sample_date_time, :spcm_received_date_time, :transcriptionist, :verifiedby, :costs, :charges,"
                + " :billing_indicator, :print_indicator, :patient_source, :visit_date, :visit_no)")
                .SetParam("test_no", clsLabTestApply.strTestNo).SetParam("priority_indicator", clsLabTestApply.ePriorityIndicator)
                .SetParam("patient_id", clsLabTestApply.clsPatBasicInfo == null ? null : clsLabTestApply.clsPatBasicInfo.strPatientID)
                .SetParam("name", clsLabTestApply.strName).SetParam("sex", clsLabTestApply.strSex).SetParam("charge_type", clsLabTestApply.strChargeType).SetParam("visit_id", clsLabTestApply.nVisitID)
                .SetParam("working_id", clsLabTestApply.strWorkingID).SetParam("execute_date", clsLabTestApply.dtExecuteDate).SetParam("age", clsLabTestApply.nAge).SetParam("subject", clsLabTestApply.strSubject)
                .SetParam("test_cause", clsLabTestApply.strTestCause).SetParam("relevant_clinic_diag", clsLabTestApply.strRelevantClinicDiag).SetParam("specimen", clsLabTestApply.strSpecimen)
                .SetParam("notes_for_spcm", clsLabTestApply.strNotesForSpcm).SetParam("requested_date_time", clsLabTestApply.dtRequestedDateTime).SetParam("ordering_dept", clsLabTestApply.strOrderingDept)
                .SetParam("ordering_provider", clsLabTestApply.strOrderingProvider).SetParam("performed_by", clsLabTestApply.strPerformedBy).SetParam("result_status", clsLabTestApply.eResultStatus)
                .SetParam("results_rpt_date_time", clsLabTestApply.dtResultsRptDateTime).SetParam("spcm_sample_date_time", clsLabTestApply.dtSpcmSampleDateTime)
                .SetParam("spcm_received_date_time", clsLabTestApply.dtSpcmReceivedDateTime).SetParam("transcriptionist", clsLabTestApply.strTranscriptionist).SetParam("verifiedby", clsLabTestApply.strVerifiedby)
                .SetParam("costs", clsLabTestApply.dCosts).SetParam("charges", clsLabTestApply.dCharges).SetParam("billing_indicator", clsLabTestApply.eBillingIndicator).SetParam("print_indicator", clsLabTestApply.ePrintIndicator)
                .SetParam("patient_source", clsLabTestApply.ePatientSource).SetParam("visit_date", clsLabTestApply.dtVisitDate).SetParam("visit_no", clsLabTestApply.nVisitNo));
        }

        /// <summary>
        /// 删除检验申请主记录
        /// </summary>
        public int DeletePatLabTestMaster(string strTestNo)
        {
            // Touches lab_test_master only; the items under the same test number are deleted by
            // LabTestItemsDAO's own method.
            return Execute(Sql("DELETE FROM lab_test_master WHERE test_no = :test_no").SetParam("test_no", strTestNo));
        }

        /// <summary>
        /// 检验号是否存在
        /// </summary>
        public int ExistsLabTestNo(string strTestNo, ref bool bExists)
        {
            // Convert.ToInt32 accepts whatever numeric type the COUNT scalar comes back as.
            // Example: one matching row gives 1 and bExists true; none gives 0 and false.
            int nCount = Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM lab_test_master WHERE test_no = :test_no").SetParam("test_no", strTestNo)));
            bExists = nCount > 0;
            return nCount;
        }

        /// <summary>
        /// 新检验号的序号部分（序列 lab_test_no_seq，四位补零）
        /// </summary>
        public int FetchNewLabTestNo(ref string strTestNo)
        {
            // D4 pads to at least four digits without truncating, so 7 becomes "0007" and 12345
            // stays "12345". Each call advances the sequence, so a number fetched but not used is
            // skipped.
            strTestNo = NextVal("lab_test_no_seq").ToString("D4");
            // Always reports one value fetched.
            return 1;
        }

        /// <summary>
        /// 各检验号的结果状态
        /// </summary>
        public int GetLabResultStatusList(IHDTestNoList clsListTestNo, ref IHDLabResultStatusInfoList clsList)
        {
            // An empty list returns 0 before any query is built and leaves clsList as passed,
            // since an IN with an empty list has nothing to expand.
            if (clsListTestNo.Count == 0)
            {
                return 0;
            }
            NHibernate.ISQLQuery clsQuery = Sql("SELECT test_no, result_status FROM lab_test_master WHERE test_no IN (:test_no) ORDER BY test_no");
            // SetParameterList expands :test_no to one placeholder per test number.
            clsQuery.SetParameterList("test_no", clsListTestNo);
            // Test numbers not found in lab_test_master yield no row, so the output can be shorter
            // than the input.
            return Fill(clsList, clsQuery, clsRow => new IHDLabResultStatusInfo
            {
                strTestNo = ReadString(clsRow, "test_no"),
                eLabResultStatus = ReadEnum<IHDEnumLabResultStatus>(clsRow, "result_status")
            });
        }
    }
}
