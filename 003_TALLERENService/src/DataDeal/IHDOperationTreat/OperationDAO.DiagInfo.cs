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
        public int DeletePatOperInfo(IHDPatOperationInfo c)
        {
            StringBuilder sb = new StringBuilder("DELETE FROM operation WHERE patient_id = :patient_id AND visit_id = :visit_id");
            if (c.nOperationNo != null) sb.Append(" AND operation_no = :operation_no");
            ISQLQuery s = Sql(sb.ToString()).P("patient_id", c.strPatientID).P("visit_id", c.nVisitID);
            if (c.nOperationNo != null) s.P("operation_no", c.nOperationNo);
            return Execute(s);
        }

        /// <summary>
        /// 插入一条手术
        /// </summary>
        public int InsertPatOperInfo(IHDPatOperationInfo c)
        {
            return Execute(Sql("INSERT INTO operation (patient_id, visit_id, operation_no, operation_desc, operation_code, wound_grade, heal, operation_date,"
                + " anaesthesia_method, operator, first_assistant, second_assistant, anesthesia_doctor)"
                + " VALUES (:patient_id, :visit_id, :operation_no, :operation_desc, :operation_code, :wound_grade, :heal, :operation_date,"
                + " :anaesthesia_method, :operator, :first_assistant, :second_assistant, :anesthesia_doctor)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("operation_no", c.nOperationNo)
                .P("operation_desc", c.strOperationDesc).P("operation_code", c.strOperationCode).P("wound_grade", c.strWoundGrade)
                .P("heal", c.strHeal).P("operation_date", c.dtOperationDate).P("anaesthesia_method", c.strAnaesthesiaMethod)
                .P("operator", c.strOperator).P("first_assistant", c.strFirstAssistant).P("second_assistant", c.strSecondAssistant)
                .P("anesthesia_doctor", c.strAnesthesiaDoctor));
        }
    }
}
