using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationDAO
    {
        /// <summary>
        /// 插入病人的一个手术
        /// </summary>
        public int InsertPatOperInfo(IHDPatOperationInfo c)
        {
            return Execute(Sql("INSERT INTO operation (patient_id, visit_id, operation_no, operation_desc, operation_code, wound_grade, heal,"
                + " operation_date, anaesthesia_method, operator, first_assistant, second_assistant, anesthesia_doctor) VALUES (:patient_id, :visit_id,"
                + " :operation_no, :operation_desc, :operation_code, :wound_grade, :heal, :operation_date, :anaesthesia_method, :operator,"
                + " :first_assistant, :second_assistant, :anesthesia_doctor)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("operation_no", c.nOperationNo).P("operation_desc", c.strOperationDesc)
                .P("operation_code", c.strOperationCode).P("wound_grade", c.strWoundGrade).P("heal", c.strHeal).P("operation_date", c.dtOperationDate)
                .P("anaesthesia_method", c.strAnaesthesiaMethod).P("operator", c.strOperator).P("first_assistant", c.strFirstAssistant)
                .P("second_assistant", c.strSecondAssistant).P("anesthesia_doctor", c.strAnesthesiaDoctor));
        }

        /// <summary>
        /// 删除病人的手术（按病人ID、就诊次、手术序号；为空者不作条件）
        /// </summary>
        public int DeletePatOperInfo(IHDPatOperationInfo c)
        {
            string strSql = "DELETE FROM operation WHERE patient_id = :patient_id";
            if (c.nVisitID != null) strSql += " AND visit_id = :visit_id";
            if (c.nOperationNo != null) strSql += " AND operation_no = :operation_no";
            NHibernate.ISQLQuery s = Sql(strSql).P("patient_id", c.strPatientID);
            if (c.nVisitID != null) s.P("visit_id", c.nVisitID);
            if (c.nOperationNo != null) s.P("operation_no", c.nOperationNo);
            return Execute(s);
        }

        /// <summary>
        /// 新的手术号（序列）
        /// </summary>
        public int FetchNewOperationNo(ref string strSerialNo)
        {
            strSerialNo = NextVal("operation_no_seq").ToString();
            return 1;
        }
    }
}
