/*
 * Reads and writes prescription items in inp_presc. A patient's items for one visit are read in
 * prescription then item order, and a single item is deleted by patient, visit and item number.
 * Insert and update share BindInpPresc, so the two statements must use the same 24 parameter
 * names. Row mapping goes through ReadInpPresc, and execution goes through the inherited Sql, Fill
 * and Execute helpers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InpPrescDAO：数据访问
    /// </summary>
    public class InpPrescDAO : DAOBase
    {
        public InpPrescDAO(ISession session) : base(session) { }

        /// <summary>
        /// Maps one inp_presc row onto an item object. Charge item class and charge indicator are
        /// read as enums; amount, dosage, costs and charges are read as doubles.
        /// </summary>
        internal static IHDInpPresc ReadInpPresc(IDictionary clsRow)
        {
            IHDInpPresc clsInpPresc = new IHDInpPresc();
            clsInpPresc.strPatientId = ReadString(clsRow, "patient_id");
            clsInpPresc.nVisitId = ReadInt(clsRow, "visit_id");
            clsInpPresc.nPrescNo = ReadInt(clsRow, "presc_no");
            clsInpPresc.strPrescId = ReadString(clsRow, "presc_id");
            clsInpPresc.nItemNo = ReadInt(clsRow, "item_no");
            clsInpPresc.eChargeItemClass = ReadEnum<IHDEnumChargeItemClass>(clsRow, "charge_item_class");
            clsInpPresc.strDrugCode = ReadString(clsRow, "drug_code");
            clsInpPresc.strDrugNmae = ReadString(clsRow, "drug_name");
            clsInpPresc.strDrugSpec = ReadString(clsRow, "drug_spec");
            clsInpPresc.strFirmId = ReadString(clsRow, "firm_id");
            clsInpPresc.strUnits = ReadString(clsRow, "units");
            clsInpPresc.nRepetition = ReadInt(clsRow, "repetition");
            clsInpPresc.dAmount = ReadDouble(clsRow, "amount");
            clsInpPresc.dDosage = ReadDouble(clsRow, "dosage");
            clsInpPresc.strDosageUnits = ReadString(clsRow, "dosage_units");
            clsInpPresc.strAdministration = ReadString(clsRow, "administration");
            clsInpPresc.strFrequency = ReadString(clsRow, "frequency");
            clsInpPresc.nProvidedIndicator = ReadInt(clsRow, "provided_indicator");
            clsInpPresc.dCosts = ReadDouble(clsRow, "costs");
            clsInpPresc.dCharges = ReadDouble(clsRow, "charges");
            clsInpPresc.eChargeIndicator = ReadEnum<IHDEnumChargeIndicator>(clsRow, "charge_indicator");
            clsInpPresc.strDispensary = ReadString(clsRow, "dispensary");
            clsInpPresc.strPrescClass = ReadString(clsRow, "presc_class");
            clsInpPresc.strMemo = ReadString(clsRow, "memo");
            return clsInpPresc;
        }

        /// <summary>
        /// 病人本次住院的处方项目
        /// </summary>
        public int GetInpPresc(string strPatientId, int nVisitId, ref IHDInpPrescList list)
        {
            // Returns every item of one patient visit, sorted by prescription number and then item
            // number, so items of one prescription stay together.
            return Fill(list, Sql("SELECT * FROM inp_presc WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY presc_no, item_no")
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId), clsRow => ReadInpPresc(clsRow));
        }

        /// <summary>
        /// 删除一条处方项目
        /// </summary>
        public int DeleteInpPresc(string strPatientId, int nVisitId, int nItemNo)
        {
            // The delete matches patient, visit and item number but not prescription number. Every
            // row in the visit that carries the given item number is removed, whatever
            // prescription it belongs to.
            return Execute(Sql("DELETE FROM inp_presc WHERE patient_id = :patient_id AND visit_id = :visit_id AND item_no = :item_no")
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId).SetParam("item_no", nItemNo));
        }

        /// <summary>
        /// 插入一条处方项目
        /// </summary>
        public int InsertInpPresc(IHDInpPresc clsInpPresc)
        {
            // Writes all 24 columns from the item, so fields left unset on the object are stored
            // as whatever BindInpPresc passes for them.
            return Execute(BindInpPresc(Sql("INSERT INTO inp_presc (patient_id, visit_id, presc_no, presc_id, item_no, charge_item_class, drug_code, drug_name, drug_spec, firm_id, units, repetition, amount, dosage, dosage_units, administration, frequency, provided_indicator, costs, charges, charge_indicator, dispensary, presc_class, memo)"
                + " VALUES (:patient_id, :visit_id, :presc_no, :presc_id, :item_no, :charge_item_class, :drug_code, :drug_name, :drug_spec, :firm_id, :units, :repetition, :amount, :dosage, :dosage_units, :administration, :frequency, :provided_indicator, :costs, :charges, :charge_indicator, :dispensary, :presc_class, :memo)"), clsInpPresc));
        }

        /// <summary>
        /// 按病人ID、就诊次、项目号改写处方项目
        /// </summary>
        public int UpdateInpPresc(IHDInpPresc clsInpPresc)
        {
            // Rewrites every non-key column of the rows matching patient, visit and item number.
            // Unset fields overwrite stored values, and a key that matches no row changes nothing.
            return Execute(BindInpPresc(Sql("UPDATE inp_presc SET presc_no = :presc_no, presc_id = :presc_id, charge_item_class = :charge_item_class, drug_code = :drug_code, drug_name = :drug_name, drug_spec = :drug_spec, firm_id = :firm_id, units = :units, repetition = :repetition, amount = :amount, dosage = :dosage, dosage_units = :dosage_units, administration = :administration, frequency = :frequency, provided_indicator = :provided_indicator, costs = :costs, charges = :charges, charge_indicator = :charge_indicator, dispensary = :dispensary, presc_class = :presc_class, memo = :memo"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND item_no = :item_no"), clsInpPresc));
        }

        /// <summary>
        /// 给插入与改写处方项目的语句绑定处方项目的各列
        /// </summary>
        private static ISQLQuery BindInpPresc(ISQLQuery clsQuery, IHDInpPresc clsInpPresc)
        {
            // Binds the same 24 names for both statements. The update needs patient_id, visit_id
            // and item_no for its WHERE clause, while the insert needs them as values. Any column
            // added here must also appear in both SQL texts.
            return clsQuery
                .SetParam("patient_id", clsInpPresc.strPatientId)
                .SetParam("visit_id", clsInpPresc.nVisitId)
                .SetParam("presc_no", clsInpPresc.nPrescNo)
                .SetParam("presc_id", clsInpPresc.strPrescId)
                .SetParam("item_no", clsInpPresc.nItemNo)
                .SetParam("charge_item_class", clsInpPresc.eChargeItemClass)
                .SetParam("drug_code", clsInpPresc.strDrugCode)
                .SetParam("drug_name", clsInpPresc.strDrugNmae)
                .SetParam("drug_spec", clsInpPresc.strDrugSpec)
                .SetParam("firm_id", clsInpPresc.strFirmId)
                .SetParam("units", clsInpPresc.strUnits)
                .SetParam("repetition", clsInpPresc.nRepetition)
                .SetParam("amount", clsInpPresc.dAmount)
                .SetParam("dosage", clsInpPresc.dDosage)
                .SetParam("dosage_units", clsInpPresc.strDosageUnits)
                .SetParam("administration", clsInpPresc.strAdministration)
                .SetParam("frequency", clsInpPresc.strFrequency)
                .SetParam("provided_indicator", clsInpPresc.nProvidedIndicator)
                .SetParam("costs", clsInpPresc.dCosts)
                .SetParam("charges", clsInpPresc.dCharges)
                .SetParam("charge_indicator", clsInpPresc.eChargeIndicator)
                .SetParam("dispensary", clsInpPresc.strDispensary)
                .SetParam("presc_class", clsInpPresc.strPrescClass)
                .SetParam("memo", clsInpPresc.strMemo);
        }
    }
}
