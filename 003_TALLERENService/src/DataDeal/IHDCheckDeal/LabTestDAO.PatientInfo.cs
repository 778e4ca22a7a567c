using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    public partial class LabTestDAO
    {
        /// <summary>
        /// 病人一次就诊的全部检验申请：住院按住院次数，门诊按就诊号与就诊日期
        /// </summary>
        public int GetPatLabTestAllList(IHDPatLabTestQry q, ref IHDLabTestApplyList clsList)
        {
            NHibernate.ISQLQuery s;
            if (q.bIsInPat)
            {
                s = Sql("SELECT * FROM lab_test_master WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY requested_date_time, test_no")
                    .P("patient_id", q.strPatID).P("visit_id", q.nVisitID);
            }
            else
            {
                s = Sql("SELECT * FROM lab_test_master WHERE patient_id = :patient_id AND visit_no = :visit_no AND CAST(visit_date AS date) = CAST(:visit_date AS date)"
                    + " ORDER BY requested_date_time, test_no").P("patient_id", q.strPatID).P("visit_no", q.nVisitNo).P("visit_date", q.dtVisitDate);
            }
            return Fill(clsList, s, r =>
            {
                IHDLabTestApply c = new IHDLabTestApply();
                c.clsPatBasicInfo = new IHDPatBasicInfo();
                c.clsPatBasicInfo.strPatientID = S(r, "patient_id");
                c.strTestNo = S(r, "test_no");
                c.strName = S(r, "name");
                c.strSex = S(r, "sex");
                c.strChargeType = S(r, "charge_type");
                c.nVisitID = N(r, "visit_id");
                c.dtVisitDate = DT(r, "visit_date");
                c.nVisitNo = N(r, "visit_no");
                c.nAge = N(r, "age");
                c.strSubject = S(r, "subject");
                c.strSpecimen = S(r, "specimen");
                c.dtRequestedDateTime = DT(r, "requested_date_time");
                c.strOrderingDept = S(r, "ordering_dept");
                c.strOrderingProvider = S(r, "ordering_provider");
                c.strPerformedBy = S(r, "performed_by");
                c.eResultStatus = E<IHDEnumLabResultStatus>(r, "result_status");
                c.dtResultsRptDateTime = DT(r, "results_rpt_date_time");
                return c;
            });
        }
    }
}
