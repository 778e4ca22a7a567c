/*
 * Keeps a ward's dispensing requests in drug_dispense_req. One call clears every request row for a
 * ward. The other copies the ward's current drug orders into new rows that all carry one request
 * time and one dispensary. Insert never removes earlier rows, so rebuilding a ward's requests
 * means clearing first.
 */
using System;
using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDispenseReqDAO：数据访问
    /// </summary>
    public class DrugDispenseReqDAO : DAOBase
    {
        public DrugDispenseReqDAO(ISession session) : base(session) { }

        /// <summary>
        /// 删除病区的摆药申请汇总
        /// </summary>
        public int DeleteDrugDispense(string strWardCode)
        {
            // Removes all of the ward's rows, whatever their dispensary or request time.
            return Execute(Sql("DELETE FROM drug_dispense_req WHERE ward_code = :ward_code").SetParam("ward_code", strWardCode));
        }

        /// <summary>
        /// 按病区在院病人正在执行的西药、中药医嘱生成摆药申请（申请时间、发药药局）
        /// </summary>
        public int InsertDrugDispense(string strWardCode, DateTime dtReqDateTime, string strDispensary)
        {
            // Writes one row per order whose patient is in hospital on this ward, matched on both
            // patient and visit. The order must have class MEDICAL or TCMEDICAL and status
            // EXECUTE. order_code is stored as drug_code and order_text as drug_name. The named
            // ward_code placeholder is used twice and bound once.
            return Execute(Sql("INSERT INTO drug_dispense_req (ward_code, dispensary, req_date_time, patient_id, visit_id, order_no, order_sub_no,"
                + " drug_code, drug_name, dosage, dosage_units, administration, frequency) SELECT :ward_code, :dispensary, :req_date_time, o.patient_id,"
                + " o.visit_id, o.order_no, o.order_sub_no, o.order_code, o.order_text, o.dosage, o.dosage_units, o.administration, o.frequency FROM orders o"
                + " JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id WHERE h.ward_code = :ward_code"
                + " AND o.order_class IN (:medical, :tc_medical) AND o.order_status = :execute")
                .SetParam("ward_code", strWardCode).SetParam("dispensary", strDispensary).SetParam("req_date_time", dtReqDateTime)
                .SetParam("medical", TALLEREN.DataModel.IHDEnumOrderClass.MEDICAL).SetParam("tc_medical", TALLEREN.DataModel.IHDEnumOrderClass.TCMEDICAL)
                .SetParam("execute", TALLEREN.DataModel.IHDEnumOrderStatus.EXECUTE));
        }
    }
}
