/*
 * Maps drug dispense records to and from the drug_dispense_rec table. ReadDispenseRec builds an
 * IHDDrugDispenseRec from a result row, and InsertDrugDispenseRec writes one as a new row. Both
 * use the same 18 columns under the same names, so an inserted record reads back field for field.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDispenseRecDAO：数据访问
    /// </summary>
    public class DrugDispenseRecDAO : DAOBase
    {
        public DrugDispenseRecDAO(ISession session) : base(session) { }

        /// <summary>
        /// 发药记录行
        /// </summary>
        internal static IHDDrugDispenseRec ReadDispenseRec(IDictionary clsRow)
        {
            return new IHDDrugDispenseRec
            {
                strPVOS = ReadString(clsRow, "pvos"), strDispensary = ReadString(clsRow, "dispensary"), dtDispensaryDatetime = ReadDateTime(clsRow, "dispensary_datetime"),
                strOrderedby = ReadString(clsRow, "orderedby"), strPatientId = ReadString(clsRow, "patient_id"), nVisitID = ReadInt(clsRow, "visit_id"), nOrderNo = ReadInt(clsRow, "order_no"),
                nOrderSubNo = ReadInt(clsRow, "order_sub_no"), strDrugCode = ReadString(clsRow, "drug_code"), strDrugName = ReadString(clsRow, "drug_name"), strDrugSpec = ReadString(clsRow, "drug_spec"),
                strDrugUnits = ReadString(clsRow, "drug_units"), strFirmId = ReadString(clsRow, "firm_id"), nDispensaryAmount = ReadInt(clsRow, "dispensary_amount"),
                strDispensaryProvider = ReadString(clsRow, "dispensary_provider"), dCosts = ReadDouble(clsRow, "costs"), dCharges = ReadDouble(clsRow, "charges"), nChargeIndicator = ReadInt(clsRow, "charge_indicator")
            };
        }

        /// <summary>
        /// 写入一条发药记录
        /// </summary>
        public int InsertDrugDispenseRec(IHDDrugDispenseRec clsDrugDispenseRec)
        {
            // The column list, the VALUES placeholders and the SetParam chain each name the 18
            // fields in the same order, so adding a column means changing all three and
            // ReadDispenseRec. Values are bound exactly as the record holds them, with no default
            // supplied for a null field, and Execute's result is returned unchanged.
            return Execute(Sql("INSERT INTO drug_dispense_rec (pvos, dispensary, dispensary_datetime, orderedby, patient_id, visit_id, order_no, order_sub_no,"
                + " drug_code, drug_name, drug_spec, drug_units, firm_id, dispensary_amount, dispensary_provider, costs, charges, charge_indicator) VALUES"
                + " (:pvos, :dispensary, :dispensary_datetime, :orderedby, :patient_id, :visit_id, :order_no, :order_sub_no, :drug_code, :drug_name, :drug_spec,"
                + " :drug_units, :firm_id, :dispensary_amount, :dispensary_provider, :costs, :charges, :charge_indicator)")
                .SetParam("pvos", clsDrugDispenseRec.strPVOS).SetParam("dispensary", clsDrugDispenseRec.strDispensary).SetParam("dispensary_datetime", clsDrugDispenseRec.dtDispensaryDatetime).SetParam("orderedby", clsDrugDispenseRec.strOrderedby)
                .SetParam("patient_id", clsDrugDispenseRec.strPatientId).SetParam("visit_id", clsDrugDispenseRec.nVisitID).SetParam("order_no", clsDrugDispenseRec.nOrderNo).SetParam("order_sub_no", clsDrugDispenseRec.nOrderSubNo)
                .SetParam("drug_code", clsDrugDispenseRec.strDrugCode).SetParam("drug_name", clsDrugDispenseRec.strDrugName).SetParam("drug_spec", clsDrugDispenseRec.strDrugSpec).SetParam("drug_units", clsDrugDispenseRec.strDrugUnits)
                .SetParam("firm_id", clsDrugDispenseRec.strFirmId).SetParam("dispensary_amount", clsDrugDispenseRec.nDispensaryAmount).SetParam("dispensary_provider", clsDrugDispenseRec.strDispensaryProvider)
                .SetParam("costs", clsDrugDispenseRec.dCosts).SetParam("charges", clsDrugDispenseRec.dCharges).SetParam("charge_indicator", clsDrugDispenseRec.nChargeIndicator));
        }
    }
}
