using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationDAO
    {
        /// <summary>
        /// 一次住院的手术（按手术序号）
        /// </summary>
        public int GetPatOperInfo(string strPatientID, int nVisitID, ref IHDPatOperationInfoList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM operation WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY operation_no")
                .P("patient_id", strPatientID).P("visit_id", nVisitID), r =>
            {
                IHDPatOperationInfo c = new IHDPatOperationInfo();
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.nOperationNo = N(r, "operation_no");
                c.strOperationDesc = S(r, "operation_desc");
                c.strOperationCode = S(r, "operation_code");
                c.strWoundGrade = S(r, "wound_grade");
                c.strHeal = S(r, "heal");
                c.dtOperationDate = DT(r, "operation_date");
                c.strAnaesthesiaMethod = S(r, "anaesthesia_method");
                c.strOperator = S(r, "operator");
                c.strFirstAssistant = S(r, "first_assistant");
                c.strSecondAssistant = S(r, "second_assistant");
                c.strAnesthesiaDoctor = S(r, "anesthesia_doctor");
                return c;
            });
        }
    }
}
