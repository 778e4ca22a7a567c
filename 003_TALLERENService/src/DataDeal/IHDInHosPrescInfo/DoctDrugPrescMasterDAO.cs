/*
 * Writes and updates the master row of an inpatient prescription in doct_drug_presc_master.
 * InsertInHosPresc maps one IHDInHosPresc object onto a single INSERT. UpdateInHosPrescStatus
 * rewrites execute_status for one prescription number. Both methods return the count that Execute
 * reports.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DoctDrugPrescMasterDAO：数据访问
    /// </summary>
    public class DoctDrugPrescMasterDAO : DAOBase
    {
        public DoctDrugPrescMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// 写入住院处方主记录
        /// </summary>
        public int InsertInHosPresc(IHDInHosPresc clsInHosPresc)
        {
            // Two parameter names differ from their columns: :by_dept fills presc_ribed_by_dept
            // and :by_doct fills presc_ribed_by_doct. Because of this, the SQL text and the
            // SetParam names must be edited together.
            return Execute(Sql("INSERT INTO doct_drug_presc_master (presc_no, order_no, patient_id, visit_id, presc_date, presc_type, presc_attr, presc_source,"
                + " repetition, presc_ribed_by_dept, presc_ribed_by_doct, execute_status, dispensary, dispensary_name, dianose, memo) VALUES (:presc_no,"
                + " :order_no, :patient_id, :visit_id, :presc_date, :presc_type, :presc_attr, :presc_source, :repetition, :by_dept, :by_doct,"
                + " :execute_status, :dispensary, :dispensary_name, :dianose, :memo)")
                .SetParam("presc_no", clsInHosPresc.strPrescNo).SetParam("order_no", clsInHosPresc.strOrderNo).SetParam("patient_id", clsInHosPresc.strPatientId).SetParam("visit_id", clsInHosPresc.nVisitId)
                .SetParam("presc_date", clsInHosPresc.dtPrescDate).SetParam("presc_type", clsInHosPresc.nPrescType).SetParam("presc_attr", clsInHosPresc.strPrescAttr).SetParam("presc_source", clsInHosPresc.nPrescSource)
                .SetParam("repetition", clsInHosPresc.nRepetition).SetParam("by_dept", clsInHosPresc.strPrescRibedByDept).SetParam("by_doct", clsInHosPresc.strPrescRibedByDoct)
                .SetParam("execute_status", clsInHosPresc.strExecuteStatus).SetParam("dispensary", clsInHosPresc.strDispensary).SetParam("dispensary_name", clsInHosPresc.strDispensaryName)
                .SetParam("dianose", clsInHosPresc.strDianose).SetParam("memo", clsInHosPresc.strMemo));
        }

        /// <summary>
        /// 改处方执行状态
        /// </summary>
        public int UpdateInHosPrescStatus(string strPrescNo, char chStatus)
        {
            // Matches on presc_no only, so a number with no row changes nothing. The char status
            // is bound as the new execute_status value.
            return Execute(Sql("UPDATE doct_drug_presc_master SET execute_status = :status WHERE presc_no = :presc_no")
                .SetParam("status", chStatus).SetParam("presc_no", strPrescNo));
        }
    }
}
