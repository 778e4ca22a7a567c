using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    public partial class OutpOrderDescDAO
    {
        /// <summary>
        /// 插入门诊医嘱主记录
        /// </summary>
        public int InsertOutpOrderDesc(IHDTBDOutpOrderDesc c)
        {
            return Execute(Sql("INSERT INTO outp_order_desc (visit_date, visit_no, patient_id, presc_indicator, ordered_by_dept, ordered_by_doctor, rcpt_no,"
                + " outp_id, operator_no, w_flag, visit_id) VALUES (:visit_date, :visit_no, :patient_id, :presc_indicator, :ordered_by_dept,"
                + " :ordered_by_doctor, :rcpt_no, :outp_id, :operator_no, :w_flag, :visit_id)")
                .P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNO).P("patient_id", c.strPatientID).P("presc_indicator", c.nPrescIndicator)
                .P("ordered_by_dept", c.strOrderedByDept).P("ordered_by_doctor", c.strOrderedByDoctor).P("rcpt_no", c.strRcptNo).P("outp_id", c.nOutpID)
                .P("operator_no", c.strOperatorNo).P("w_flag", c.strWFlag).P("visit_id", c.nVisitID));
        }
    }
}
