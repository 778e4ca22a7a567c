using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    public partial class LabTestMasterDAO
    {
        /// <summary>
        /// 插入检验申请主记录（病人ID取自 clsPatBasicInfo）
        /// </summary>
        public int InsertPatLabTestMaster(IHDLabTestApply c)
        {
            return Execute(Sql("INSERT INTO lab_test_master (test_no, priority_indicator, patient_id, name, sex, charge_type, visit_id, working_id, execute_date,"
                + " age, subject, test_cause, relevant_clinic_diag, specimen, notes_for_spcm, requested_date_time, ordering_dept, ordering_provider, performed_by,"
                + " result_status, results_rpt_date_time, spcm_sample_date_time, spcm_received_date_time, transcriptionist, verifiedby, costs, charges,"
                + " billing_indicator, print_indicator, patient_source, visit_date, visit_no)"
                + " VALUES (:test_no, :priority_indicator, :patient_id, :name, :sex, :charge_type, :visit_id, :working_id, :execute_date,"
                + " :age, :subject, :test_cause, :relevant_clinic_diag, :specimen, :notes_for_spcm, :requested_date_time, :ordering_dept, :ordering_provider, :performed_by,"
                + " :result_status, :results_rpt_date_time, :spcm_sample_date_time, :spcm_received_date_time, :transcriptionist, :verifiedby, :costs, :charges,"
                + " :billing_indicator, :print_indicator, :patient_source, :visit_date, :visit_no)")
                .P("test_no", c.strTestNo).P("priority_indicator", c.ePriorityIndicator)
                .P("patient_id", c.clsPatBasicInfo == null ? null : c.clsPatBasicInfo.strPatientID)
                .P("name", c.strName).P("sex", c.strSex).P("charge_type", c.strChargeType).P("visit_id", c.nVisitID)
                .P("working_id", c.strWorkingID).P("execute_date", c.dtExecuteDate).P("age", c.nAge).P("subject", c.strSubject)
                .P("test_cause", c.strTestCause).P("relevant_clinic_diag", c.strRelevantClinicDiag).P("specimen", c.strSpecimen)
                .P("notes_for_spcm", c.strNotesForSpcm).P("requested_date_time", c.dtRequestedDateTime).P("ordering_dept", c.strOrderingDept)
                .P("ordering_provider", c.strOrderingProvider).P("performed_by", c.strPerformedBy).P("result_status", c.eResultStatus)
                .P("results_rpt_date_time", c.dtResultsRptDateTime).P("spcm_sample_date_time", c.dtSpcmSampleDateTime)
                .P("spcm_received_date_time", c.dtSpcmReceivedDateTime).P("transcriptionist", c.strTranscriptionist).P("verifiedby", c.strVerifiedby)
                .P("costs", c.dCosts).P("charges", c.dCharges).P("billing_indicator", c.eBillingIndicator).P("print_indicator", c.ePrintIndicator)
                .P("patient_source", c.ePatientSource).P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNo));
        }

        /// <summary>
        /// 删除检验申请主记录
        /// </summary>
        public int DeletePatLabTestMaster(string strTestNo)
        {
            return Execute(Sql("DELETE FROM lab_test_master WHERE test_no = :test_no").P("test_no", strTestNo));
        }

        /// <summary>
        /// 检验号是否存在
        /// </summary>
        public int ExistsLabTestNo(string strTestNo, ref bool bExists)
        {
            int nCount = Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM lab_test_master WHERE test_no = :test_no").P("test_no", strTestNo)));
            bExists = nCount > 0;
            return nCount;
        }

        /// <summary>
        /// 新检验号的序号部分（序列 lab_test_no_seq，四位补零）
        /// </summary>
        public int FetchNewLabTestNo(ref string strTestNo)
        {
            strTestNo = NextVal("lab_test_no_seq").ToString("D4");
            return 1;
        }

        /// <summary>
        /// 各检验号的结果状态
        /// </summary>
        public int GetLabResultStatusList(IHDTestNoList clsListTestNo, ref IHDLabResultStatusInfoList clsList)
        {
            if (clsListTestNo.Count == 0)
            {
                return 0;
            }
            NHibernate.ISQLQuery s = Sql("SELECT test_no, result_status FROM lab_test_master WHERE test_no IN (:test_no) ORDER BY test_no");
            s.SetParameterList("test_no", clsListTestNo);
            return Fill(clsList, s, r => new IHDLabResultStatusInfo
            {
                strTestNo = S(r, "test_no"),
                eLabResultStatus = E<IHDEnumLabResultStatus>(r, "result_status")
            });
        }
    }
}
