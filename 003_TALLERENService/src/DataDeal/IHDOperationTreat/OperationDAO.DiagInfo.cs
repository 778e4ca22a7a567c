using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationDAO
    {
        /// <summary>
        /// 删除病人就诊的手术，给了手术序号时按其过滤
        /// </summary>
        public int DeletePatOperInfo(IHDPatOperationInfo clsPatOperationInfo)
        {
            StringBuilder sb = new StringBuilder("DELETE FROM operation WHERE patient_id = :patient_id AND visit_id = :visit_id");
            if (clsPatOperationInfo.nOperationNo != null)
            {
                sb.Append(" AND operation_no = :operation_no");
            }
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("patient_id", clsPatOperationInfo.strPatientID).SetParam("visit_id", clsPatOperationInfo.nVisitID);
            if (clsPatOperationInfo.nOperationNo != null)
            {
                clsQuery.SetParam("operation_no", clsPatOperationInfo.nOperationNo);
            }
            return Execute(clsQuery);
        }

        /// <summary>
        /// 插入一条手术
        /// </summary>
        public int InsertPatOperInfo(IHDPatOperationInfo clsPatOperationInfo)
        {
            return Execute(Sql("INSERT INTO operation (patient_id, visit_id, operation_no, operation_desc, operation_code, wound_grade, heal, operation_date,"
                + " anaesthesia_method, operator, first_assistant, second_assistant, anesthesia_doctor)"
                + " VALUES (:patient_id, :visit_id, :operation_no, :operation_desc, :operation_code, :wound_grade, :heal, :operation_date,"
                + " :anaesthesia_method, :operator, :first_assistant, :second_assistant, :anesthesia_doctor)")
                .SetParam("patient_id", clsPatOperationInfo.strPatientID).SetParam("visit_id", clsPatOperationInfo.nVisitID).SetParam("operation_no", clsPatOperationInfo.nOperationNo)
                .SetParam("operation_desc", clsPatOperationInfo.strOperationDesc).SetParam("operation_code", clsPatOperationInfo.strOperationCode).SetParam("wound_grade", clsPatOperationInfo.strWoundGrade)
                .SetParam("heal", clsPatOperationInfo.strHeal).SetParam("operation_date", clsPatOperationInfo.dtOperationDate).SetParam("anaesthesia_method", clsPatOperationInfo.strAnaesthesiaMethod)
                .SetParam("operator", clsPatOperationInfo.strOperator).SetParam("first_assistant", clsPatOperationInfo.strFirstAssistant).SetParam("second_assistant", clsPatOperationInfo.strSecondAssistant)
                .SetParam("anesthesia_doctor", clsPatOperationInfo.strAnesthesiaDoctor));
        }
    }
}
