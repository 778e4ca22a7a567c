using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    public partial class DoctDrugPrescMasterDAO
    {
        /// <summary>
        /// 写入住院处方主记录
        /// </summary>
        public int InsertInHosPresc(IHDInHosPresc c)
        {
            return Execute(Sql("INSERT INTO doct_drug_presc_master (presc_no, order_no, patient_id, visit_id, presc_date, presc_type, presc_attr, presc_source,"
                + " repetition, presc_ribed_by_dept, presc_ribed_by_doct, execute_status, dispensary, dispensary_name, dianose, memo) VALUES (:presc_no,"
                + " :order_no, :patient_id, :visit_id, :presc_date, :presc_type, :presc_attr, :presc_source, :repetition, :by_dept, :by_doct,"
                + " :execute_status, :dispensary, :dispensary_name, :dianose, :memo)")
                .P("presc_no", c.strPrescNo).P("order_no", c.strOrderNo).P("patient_id", c.strPatientId).P("visit_id", c.nVisitId)
                .P("presc_date", c.dtPrescDate).P("presc_type", c.nPrescType).P("presc_attr", c.strPrescAttr).P("presc_source", c.nPrescSource)
                .P("repetition", c.nRepetition).P("by_dept", c.strPrescRibedByDept).P("by_doct", c.strPrescRibedByDoct)
                .P("execute_status", c.strExecuteStatus).P("dispensary", c.strDispensary).P("dispensary_name", c.strDispensaryName)
                .P("dianose", c.strDianose).P("memo", c.strMemo));
        }

        /// <summary>
        /// 改处方执行状态
        /// </summary>
        public int UpdateInHosPrescStatus(string strPrescNo, char chStatus)
        {
            return Execute(Sql("UPDATE doct_drug_presc_master SET execute_status = :status WHERE presc_no = :presc_no")
                .P("status", chStatus).P("presc_no", strPrescNo));
        }
    }
}
