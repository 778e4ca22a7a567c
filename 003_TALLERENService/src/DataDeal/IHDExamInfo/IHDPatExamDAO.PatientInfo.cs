using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class IHDPatExamDAO
    {
        /// <summary>
        /// 病人一次就诊的检查主记录：住院按住院次数，门诊按就诊号与就诊日期
        /// </summary>
        public int GetFZPatExamMasterList(IHDPatExamQry q, ref IHDPatExamList clsList)
        {
            NHibernate.ISQLQuery s;
            if (q.eQryType == IHDEnumQryType.ByVisitID)
            {
                s = Sql("SELECT * FROM exam_master WHERE patient_id = :patient_id AND visti_id = :visit_id ORDER BY req_date_time, exam_no")
                    .P("patient_id", q.strPatID).P("visit_id", q.nVisitID);
            }
            else
            {
                s = Sql("SELECT * FROM exam_master WHERE patient_id = :patient_id AND visti_no = :visit_no AND CAST(visit_date AS date) = CAST(:visit_date AS date)"
                    + " ORDER BY req_date_time, exam_no").P("patient_id", q.strPatID).P("visit_no", q.nVisitNo).P("visit_date", q.dtVisitDate);
            }
            return Fill(clsList, s, r =>
            {
                IHDPatExam c = new IHDPatExam();
                c.strExamNo = S(r, "exam_no");
                c.strPatientID = S(r, "patient_id");
                c.nVistiID = N(r, "visti_id");
                c.nVistiNO = N(r, "visti_no");
                c.dtVisitDate = DT(r, "visit_date");
                c.strName = S(r, "name");
                c.strExamClass = S(r, "exam_class");
                c.strExamSubClass = S(r, "exam_sub_class");
                c.strReqPhysician = S(r, "req_physician");
                c.dtReqDateTime = DT(r, "req_date_time");
                c.eResultStatus = E<IHDEnumResultStatus>(r, "result_status");
                c.strReporter = S(r, "reporter");
                c.dtReportDateTime = DT(r, "report_date_time");
                c.dtExamDateTime = DT(r, "exam_date_time");
                c.strClinDiag = S(r, "clin_diag");
                c.strReqDeptCode = S(r, "req_dept_code");
                c.strReqDeptName = S(r, "req_dept_name");
                c.strPerformedBy = S(r, "performed_by");
                return c;
            });
        }
    }
}
