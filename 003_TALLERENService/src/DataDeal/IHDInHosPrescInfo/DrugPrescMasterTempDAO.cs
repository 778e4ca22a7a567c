/*
 * Maintains draft inpatient prescription headers in drug_presc_master_temp and hands out new
 * prescription numbers from a database sequence. InsertInHosPrescTemp writes one header row from
 * an IHDInHosPrescTemp object, and DeleteInHosPrescTemp removes headers by number.
 * FetchNewInHosPrescID draws the next value of in_hos_presc_id_seq. The delete follows the same
 * pattern as the detail-table delete in DrugPrescDetailTempDAO, casting presc_no to varchar so it
 * can be compared with string numbers.
 */
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DrugPrescMasterTempDAO：数据访问
    /// </summary>
    public class DrugPrescMasterTempDAO : DAOBase
    {
        public DrugPrescMasterTempDAO(ISession session) : base(session) { }

        /// <summary>
        /// 写入处方草稿主记录
        /// </summary>
        public int InsertInHosPrescTemp(IHDInHosPrescTemp clsInHosPrescTemp)
        {
            // Writes one row per call. presc_no comes from the int nPrescNo and status from the
            // int nStatus, while cost and pay_ments are bound from the decimal-style dCost and
            // dPayMents fields.
            return Execute(Sql("INSERT INTO drug_presc_master_temp (presc_date, presc_no, dispensary_code, patient_id, name, name_phonetic, identity, charge_type,"
                + " unit_in_contract, presc_type, presc_attr, presc_source, repetition, cost, pay_ments, ordered_by, prescribed_by, entered_by, queue_id, status)"
                + " VALUES (:presc_date, :presc_no, :dispensary_code, :patient_id, :name, :name_phonetic, :identity, :charge_type, :unit_in_contract,"
                + " :presc_type, :presc_attr, :presc_source, :repetition, :cost, :pay_ments, :ordered_by, :prescribed_by, :entered_by, :queue_id, :status)")
                .SetParam("presc_date", clsInHosPrescTemp.dtPrescDate).SetParam("presc_no", clsInHosPrescTemp.nPrescNo).SetParam("dispensary_code", clsInHosPrescTemp.strDispensaryCode).SetParam("patient_id", clsInHosPrescTemp.strPatientId)
                .SetParam("name", clsInHosPrescTemp.strName).SetParam("name_phonetic", clsInHosPrescTemp.strNamePhonetic).SetParam("identity", clsInHosPrescTemp.strIdentity).SetParam("charge_type", clsInHosPrescTemp.strChargeType)
                .SetParam("unit_in_contract", clsInHosPrescTemp.strUnitInContract).SetParam("presc_type", clsInHosPrescTemp.nPrescType).SetParam("presc_attr", clsInHosPrescTemp.strPrescAttr).SetParam("presc_source", clsInHosPrescTemp.nPrescSource)
                .SetParam("repetition", clsInHosPrescTemp.nRepetition).SetParam("cost", clsInHosPrescTemp.dCost).SetParam("pay_ments", clsInHosPrescTemp.dPayMents).SetParam("ordered_by", clsInHosPrescTemp.strOrderedBy)
                .SetParam("prescribed_by", clsInHosPrescTemp.strPrescribedBy).SetParam("entered_by", clsInHosPrescTemp.strEnteredBy).SetParam("queue_id", clsInHosPrescTemp.strQueueId).SetParam("status", clsInHosPrescTemp.nStatus));
        }

        /// <summary>
        /// 删除这些处方号的草稿主记录
        /// </summary>
        public int DeleteInHosPrescTemp(List<string> strListPrescNo)
        {
            // SetParameterList expands :presc_nos to one bound value per number, and the cast lets
            // a numeric presc_no match a string such as "101".
            return Execute(Sql("DELETE FROM drug_presc_master_temp WHERE CAST(presc_no AS varchar) IN (:presc_nos)").SetParameterList("presc_nos", strListPrescNo));
        }

        /// <summary>
        /// 新住院处方号
        /// </summary>
        public int FetchNewInHosPrescID(ref int nPrescID)
        {
            // Each call draws a fresh value from in_hos_presc_id_seq and casts it to int so that
            // it can be stored in the ref parameter.
            nPrescID = (int)NextVal("in_hos_presc_id_seq");
            // The count is fixed at 1 once a value has been drawn; it does not come from any row
            // count.
            return 1;
        }
    }
}
