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
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID), clsRow =>
            {
                IHDPatOperationInfo clsPatOperationInfo = new IHDPatOperationInfo();
                clsPatOperationInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsPatOperationInfo.nVisitID = ReadInt(clsRow, "visit_id");
                clsPatOperationInfo.nOperationNo = ReadInt(clsRow, "operation_no");
                clsPatOperationInfo.strOperationDesc = ReadString(clsRow, "operation_desc");
                clsPatOperationInfo.strOperationCode = ReadString(clsRow, "operation_code");
                clsPatOperationInfo.strWoundGrade = ReadString(clsRow, "wound_grade");
                clsPatOperationInfo.strHeal = ReadString(clsRow, "heal");
                clsPatOperationInfo.dtOperationDate = ReadDateTime(clsRow, "operation_date");
                clsPatOperationInfo.strAnaesthesiaMethod = ReadString(clsRow, "anaesthesia_method");
                clsPatOperationInfo.strOperator = ReadString(clsRow, "operator");
                clsPatOperationInfo.strFirstAssistant = ReadString(clsRow, "first_assistant");
                clsPatOperationInfo.strSecondAssistant = ReadString(clsRow, "second_assistant");
                clsPatOperationInfo.strAnesthesiaDoctor = ReadString(clsRow, "anesthesia_doctor");
                return clsPatOperationInfo;
            });
        }
    }
}
