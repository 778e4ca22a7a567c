using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class InpPrescDAO
    {
        internal static IHDInpPresc ReadInpPresc(IDictionary r)
        {
            IHDInpPresc c = new IHDInpPresc();
            c.strPatientId = S(r, "patient_id");
            c.nVisitId = N(r, "visit_id");
            c.nPrescNo = N(r, "presc_no");
            c.strPrescId = S(r, "presc_id");
            c.nItemNo = N(r, "item_no");
            c.eChargeItemClass = E<IHDEnumChargeItemClass>(r, "charge_item_class");
            c.strDrugCode = S(r, "drug_code");
            c.strDrugNmae = S(r, "drug_name");
            c.strDrugSpec = S(r, "drug_spec");
            c.strFirmId = S(r, "firm_id");
            c.strUnits = S(r, "units");
            c.nRepetition = N(r, "repetition");
            c.dAmount = D(r, "amount");
            c.dDosage = D(r, "dosage");
            c.strDosageUnits = S(r, "dosage_units");
            c.strAdministration = S(r, "administration");
            c.strFrequency = S(r, "frequency");
            c.nProvidedIndicator = N(r, "provided_indicator");
            c.dCosts = D(r, "costs");
            c.dCharges = D(r, "charges");
            c.eChargeIndicator = E<IHDEnumChargeIndicator>(r, "charge_indicator");
            c.strDispensary = S(r, "dispensary");
            c.strPrescClass = S(r, "presc_class");
            c.strMemo = S(r, "memo");
            return c;
        }

        /// <summary>
        /// 病人本次住院的处方项目
        /// </summary>
        public int GetInpPresc(string strPatientId, int nVisitId, ref IHDInpPrescList list)
        {
            return Fill(list, Sql("SELECT * FROM inp_presc WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY presc_no, item_no")
                .P("patient_id", strPatientId).P("visit_id", nVisitId), r => ReadInpPresc(r));
        }

        /// <summary>
        /// 删除一条处方项目
        /// </summary>
        public int DeleteInpPresc(string strPatientId, int nVisitId, int nItemNo)
        {
            return Execute(Sql("DELETE FROM inp_presc WHERE patient_id = :patient_id AND visit_id = :visit_id AND item_no = :item_no")
                .P("patient_id", strPatientId).P("visit_id", nVisitId).P("item_no", nItemNo));
        }

        /// <summary>
        /// 插入一条处方项目
        /// </summary>
        public int InsertInpPresc(IHDInpPresc c)
        {
            return Execute(BindInpPresc(Sql("INSERT INTO inp_presc (patient_id, visit_id, presc_no, presc_id, item_no, charge_item_class, drug_code, drug_name, drug_spec, firm_id, units, repetition, amount, dosage, dosage_units, administration, frequency, provided_indicator, costs, charges, charge_indicator, dispensary, presc_class, memo)"
                + " VALUES (:patient_id, :visit_id, :presc_no, :presc_id, :item_no, :charge_item_class, :drug_code, :drug_name, :drug_spec, :firm_id, :units, :repetition, :amount, :dosage, :dosage_units, :administration, :frequency, :provided_indicator, :costs, :charges, :charge_indicator, :dispensary, :presc_class, :memo)"), c));
        }

        /// <summary>
        /// 按病人ID、就诊次、项目号改写处方项目
        /// </summary>
        public int UpdateInpPresc(IHDInpPresc c)
        {
            return Execute(BindInpPresc(Sql("UPDATE inp_presc SET presc_no = :presc_no, presc_id = :presc_id, charge_item_class = :charge_item_class, drug_code = :drug_code, drug_name = :drug_name, drug_spec = :drug_spec, firm_id = :firm_id, units = :units, repetition = :repetition, amount = :amount, dosage = :dosage, dosage_units = :dosage_units, administration = :administration, frequency = :frequency, provided_indicator = :provided_indicator, costs = :costs, charges = :charges, charge_indicator = :charge_indicator, dispensary = :dispensary, presc_class = :presc_class, memo = :memo"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND item_no = :item_no"), c));
        }

        /// <summary>
        /// 给插入与改写处方项目的语句绑定处方项目的各列
        /// </summary>
        private static ISQLQuery BindInpPresc(ISQLQuery clsQuery, IHDInpPresc clsInpPresc)
        {
            return clsQuery
                .P("patient_id", clsInpPresc.strPatientId)
                .P("visit_id", clsInpPresc.nVisitId)
                .P("presc_no", clsInpPresc.nPrescNo)
                .P("presc_id", clsInpPresc.strPrescId)
                .P("item_no", clsInpPresc.nItemNo)
                .P("charge_item_class", clsInpPresc.eChargeItemClass)
                .P("drug_code", clsInpPresc.strDrugCode)
                .P("drug_name", clsInpPresc.strDrugNmae)
                .P("drug_spec", clsInpPresc.strDrugSpec)
                .P("firm_id", clsInpPresc.strFirmId)
                .P("units", clsInpPresc.strUnits)
                .P("repetition", clsInpPresc.nRepetition)
                .P("amount", clsInpPresc.dAmount)
                .P("dosage", clsInpPresc.dDosage)
                .P("dosage_units", clsInpPresc.strDosageUnits)
                .P("administration", clsInpPresc.strAdministration)
                .P("frequency", clsInpPresc.strFrequency)
                .P("provided_indicator", clsInpPresc.nProvidedIndicator)
                .P("costs", clsInpPresc.dCosts)
                .P("charges", clsInpPresc.dCharges)
                .P("charge_indicator", clsInpPresc.eChargeIndicator)
                .P("dispensary", clsInpPresc.strDispensary)
                .P("presc_class", clsInpPresc.strPrescClass)
                .P("memo", clsInpPresc.strMemo);
        }
    }
}
