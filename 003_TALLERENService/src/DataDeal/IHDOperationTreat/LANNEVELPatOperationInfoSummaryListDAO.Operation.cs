using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class LANNEVELPatOperationInfoSummaryListDAO
    {
        /// <summary>
        /// 一次住院已执行的手术，每个手术名称一行（按手术、名称序号排序）
        /// </summary>
        public int GetPatOperInfoSummary(string strPatientID, int nVisitID, ref IHDPatOperationInfoSummaryList clsList)
        {
            return Fill(clsList, Sql("SELECT m.patient_id, m.visit_id, m.oper_id, n.operation_no, n.operation, n.operation_code, n.operation_scale,"
                + " n.wound_grade, m.surgeon, m.first_assistant, m.second_assistant, m.anesthesia_doctor, m.anesthesia_method, m.start_date_time"
                + " FROM operation_master m JOIN operation_name n ON n.patient_id = m.patient_id AND n.visit_id = m.visit_id AND n.oper_id = m.oper_id"
                + " WHERE m.patient_id = :patient_id AND m.visit_id = :visit_id ORDER BY m.oper_id, n.operation_no")
                .P("patient_id", strPatientID).P("visit_id", nVisitID), r =>
            {
                IHDPatOperationInfoSummary c = new IHDPatOperationInfoSummary();
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.nOperationID = N(r, "oper_id");
                c.nOperationNo = N(r, "operation_no");
                c.strOperation = S(r, "operation");
                c.strOperationCode = S(r, "operation_code");
                c.strOperationScale = S(r, "operation_scale");
                c.strWoundGrade = S(r, "wound_grade");
                c.strSurgeon = S(r, "surgeon");
                c.strFirstAssistant = S(r, "first_assistant");
                c.strSecondAssistant = S(r, "second_assistant");
                c.strAnesthesiaDoctor = S(r, "anesthesia_doctor");
                c.strAnaesthesiaMethod = S(r, "anesthesia_method");
                c.dtOperationStartDate = DT(r, "start_date_time");
                return c;
            });
        }
    }
}
