using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    public partial class DrugPrescMasterTempDAO
    {
        /// <summary>
        /// 写入处方草稿主记录
        /// </summary>
        public int InsertInHosPrescTemp(IHDInHosPrescTemp c)
        {
            return Execute(Sql("INSERT INTO drug_presc_master_temp (presc_date, presc_no, dispensary_code, patient_id, name, name_phonetic, identity, charge_type,"
                + " unit_in_contract, presc_type, presc_attr, presc_source, repetition, cost, pay_ments, ordered_by, prescribed_by, entered_by, queue_id, status)"
                + " VALUES (:presc_date, :presc_no, :dispensary_code, :patient_id, :name, :name_phonetic, :identity, :charge_type, :unit_in_contract,"
                + " :presc_type, :presc_attr, :presc_source, :repetition, :cost, :pay_ments, :ordered_by, :prescribed_by, :entered_by, :queue_id, :status)")
                .P("presc_date", c.dtPrescDate).P("presc_no", c.nPrescNo).P("dispensary_code", c.strDispensaryCode).P("patient_id", c.strPatientId)
                .P("name", c.strName).P("name_phonetic", c.strNamePhonetic).P("identity", c.strIdentity).P("charge_type", c.strChargeType)
                .P("unit_in_contract", c.strUnitInContract).P("presc_type", c.nPrescType).P("presc_attr", c.strPrescAttr).P("presc_source", c.nPrescSource)
                .P("repetition", c.nRepetition).P("cost", c.dCost).P("pay_ments", c.dPayMents).P("ordered_by", c.strOrderedBy)
                .P("prescribed_by", c.strPrescribedBy).P("entered_by", c.strEnteredBy).P("queue_id", c.strQueueId).P("status", c.nStatus));
        }

        /// <summary>
        /// 删除这些处方号的草稿主记录
        /// </summary>
        public int DeleteInHosPrescTemp(List<string> strListPrescNo)
        {
            return Execute(Sql("DELETE FROM drug_presc_master_temp WHERE CAST(presc_no AS varchar) IN (:presc_nos)").SetParameterList("presc_nos", strListPrescNo));
        }

        /// <summary>
        /// 新住院处方号
        /// </summary>
        public int FetchNewInHosPrescID(ref int nPrescID)
        {
            nPrescID = (int)NextVal("in_hos_presc_id_seq");
            return 1;
        }
    }
}
