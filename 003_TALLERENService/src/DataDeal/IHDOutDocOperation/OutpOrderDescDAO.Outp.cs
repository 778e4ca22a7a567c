using System;
using System.Collections;
using System.Collections.Generic;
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
    
        /// <summary>
        /// 一次就诊的门诊医嘱主记录
        /// </summary>
        public int GetOutpOrderDesc(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpOrderDesc clsOutpOrderDesc)
        {
            IList<IDictionary> list = Select(Sql("SELECT * FROM outp_order_desc WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .P("visit_date", dtVisitDate).P("visit_no", nVisitNO));
            if (list.Count > 0)
            {
                IDictionary r = list[0];
                IHDTBDOutpOrderDesc c = new IHDTBDOutpOrderDesc();
                c.dtVisitDate = DT(r, "visit_date") ?? DateTime.MinValue;
                c.nVisitNO = N(r, "visit_no") ?? 0;
                c.strPatientID = S(r, "patient_id");
                c.nPrescIndicator = N(r, "presc_indicator");
                c.strOrderedByDept = S(r, "ordered_by_dept");
                c.strOrderedByDoctor = S(r, "ordered_by_doctor");
                c.strRcptNo = S(r, "rcpt_no");
                c.nOutpID = N(r, "outp_id");
                c.strOperatorNo = S(r, "operator_no");
                c.strWFlag = S(r, "w_flag");
                c.nVisitID = N(r, "visit_id");
                clsOutpOrderDesc = c;
            }
            return list.Count;
        }
    }
}
