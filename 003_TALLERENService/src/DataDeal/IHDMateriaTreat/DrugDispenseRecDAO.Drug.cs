using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class DrugDispenseRecDAO
    {
        /// <summary>
        /// 发药记录行
        /// </summary>
        internal static IHDDrugDispenseRec ReadDispenseRec(IDictionary r)
        {
            return new IHDDrugDispenseRec
            {
                strPVOS = S(r, "pvos"), strDispensary = S(r, "dispensary"), dtDispensaryDatetime = DT(r, "dispensary_datetime"),
                strOrderedby = S(r, "orderedby"), strPatientId = S(r, "patient_id"), nVisitID = N(r, "visit_id"), nOrderNo = N(r, "order_no"),
                nOrderSubNo = N(r, "order_sub_no"), strDrugCode = S(r, "drug_code"), strDrugName = S(r, "drug_name"), strDrugSpec = S(r, "drug_spec"),
                strDrugUnits = S(r, "drug_units"), strFirmId = S(r, "firm_id"), nDispensaryAmount = N(r, "dispensary_amount"),
                strDispensaryProvider = S(r, "dispensary_provider"), dCosts = D(r, "costs"), dCharges = D(r, "charges"), nChargeIndicator = N(r, "charge_indicator")
            };
        }

        /// <summary>
        /// 写入一条发药记录
        /// </summary>
        public int InsertDrugDispenseRec(IHDDrugDispenseRec c)
        {
            return Execute(Sql("INSERT INTO drug_dispense_rec (pvos, dispensary, dispensary_datetime, orderedby, patient_id, visit_id, order_no, order_sub_no,"
                + " drug_code, drug_name, drug_spec, drug_units, firm_id, dispensary_amount, dispensary_provider, costs, charges, charge_indicator) VALUES"
                + " (:pvos, :dispensary, :dispensary_datetime, :orderedby, :patient_id, :visit_id, :order_no, :order_sub_no, :drug_code, :drug_name, :drug_spec,"
                + " :drug_units, :firm_id, :dispensary_amount, :dispensary_provider, :costs, :charges, :charge_indicator)")
                .P("pvos", c.strPVOS).P("dispensary", c.strDispensary).P("dispensary_datetime", c.dtDispensaryDatetime).P("orderedby", c.strOrderedby)
                .P("patient_id", c.strPatientId).P("visit_id", c.nVisitID).P("order_no", c.nOrderNo).P("order_sub_no", c.nOrderSubNo)
                .P("drug_code", c.strDrugCode).P("drug_name", c.strDrugName).P("drug_spec", c.strDrugSpec).P("drug_units", c.strDrugUnits)
                .P("firm_id", c.strFirmId).P("dispensary_amount", c.nDispensaryAmount).P("dispensary_provider", c.strDispensaryProvider)
                .P("costs", c.dCosts).P("charges", c.dCharges).P("charge_indicator", c.nChargeIndicator));
        }
    }
}
