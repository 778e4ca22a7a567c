using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class OutpPrescDAO
    {
        private const string PRESC_COLUMNS = "visit_date = :visit_date, visit_no = :visit_no, presc_no = :presc_no, presc_id = :presc_id,"
            + " charge_item_class = :charge_item_class, drug_code = :drug_code, drug_name = :drug_name, drug_spec = :drug_spec, firm_id = :firm_id,"
            + " units = :units, repetition = :repetition, amount = :amount, dosage = :dosage, dosage_units = :dosage_units, administration = :administration,"
            + " frequency = :frequency, provided_indicator = :provided_indicator, cost = :cost, charges = :charges, charge_indicator = :charge_indicator,"
            + " dispensary = :dispensary, presc_class = :presc_class, meno = :meno, dispensary_name = :dispensary_name";

        /// <summary>
        /// 门诊处方行
        /// </summary>
        internal static IHDOutpPresc ReadPresc(IDictionary r)
        {
            IHDOutpPresc c = new IHDOutpPresc();
            c.nVisitNO = N(r, "visit_no");
            c.strSerialNO = S(r, "serial_no");
            c.dtVisitDate = DT(r, "visit_date");
            c.nPrescNO = N(r, "presc_no");
            c.strPrescID = S(r, "presc_id");
            c.nItemNO = N(r, "item_no");
            c.eChargeItemClass = E<IHDEnumChargeItemClass>(r, "charge_item_class");
            c.strDrugCode = S(r, "drug_code");
            c.strDrugName = S(r, "drug_name");
            c.strDrugSpec = S(r, "drug_spec");
            c.strFirmID = S(r, "firm_id");
            c.strUnits = S(r, "units");
            c.nRepetition = N(r, "repetition");
            c.dAmount = D(r, "amount");
            c.dDosage = D(r, "dosage");
            c.strDosageUnits = S(r, "dosage_units");
            c.strAdministration = S(r, "administration");
            c.strFrequency = S(r, "frequency");
            c.nProvidedIndicator = N(r, "provided_indicator");
            c.dCost = D(r, "cost");
            c.dCharges = D(r, "charges");
            c.nChargeIndicator = N(r, "charge_indicator");
            c.strDispensary = S(r, "dispensary");
            c.strPrescClass = S(r, "presc_class");
            c.strMeno = S(r, "meno");
            c.strDispensaryName = S(r, "dispensary_name");
            return c;
        }

        private ISQLQuery BindPresc(string strSql, IHDOutpPresc c)
        {
            return Sql(strSql).P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNO).P("serial_no", c.strSerialNO).P("presc_no", c.nPrescNO)
                .P("presc_id", c.strPrescID).P("item_no", c.nItemNO).P("charge_item_class", c.eChargeItemClass).P("drug_code", c.strDrugCode)
                .P("drug_name", c.strDrugName).P("drug_spec", c.strDrugSpec).P("firm_id", c.strFirmID).P("units", c.strUnits)
                .P("repetition", c.nRepetition).P("amount", c.dAmount).P("dosage", c.dDosage).P("dosage_units", c.strDosageUnits)
                .P("administration", c.strAdministration).P("frequency", c.strFrequency).P("provided_indicator", c.nProvidedIndicator)
                .P("cost", c.dCost).P("charges", c.dCharges).P("charge_indicator", c.nChargeIndicator).P("dispensary", c.strDispensary)
                .P("presc_class", c.strPrescClass).P("meno", c.strMeno).P("dispensary_name", c.strDispensaryName);
        }

        /// <summary>
        /// 插入一条门诊处方（药品）
        /// </summary>
        public int InsertOutpPresc(IHDOutpPresc c)
        {
            return Execute(BindPresc("INSERT INTO outp_presc (visit_date, visit_no, serial_no, presc_no, presc_id, item_no, charge_item_class, drug_code,"
                + " drug_name, drug_spec, firm_id, units, repetition, amount, dosage, dosage_units, administration, frequency, provided_indicator, cost,"
                + " charges, charge_indicator, dispensary, presc_class, meno, dispensary_name) VALUES (:visit_date, :visit_no, :serial_no, :presc_no,"
                + " :presc_id, :item_no, :charge_item_class, :drug_code, :drug_name, :drug_spec, :firm_id, :units, :repetition, :amount, :dosage,"
                + " :dosage_units, :administration, :frequency, :provided_indicator, :cost, :charges, :charge_indicator, :dispensary, :presc_class,"
                + " :meno, :dispensary_name)", c));
        }

        /// <summary>
        /// 按医嘱单号和项目序号删除门诊处方
        /// </summary>
        public int DeleteOutpPresc(string strSerialNO, int? nItemNO)
        {
            return Execute(Sql("DELETE FROM outp_presc WHERE serial_no = :serial_no AND item_no = :item_no").P("serial_no", strSerialNO).P("item_no", nItemNO));
        }

        /// <summary>
        /// 按医嘱单号和项目序号改门诊处方
        /// </summary>
        public int UpdateOutpPresc(IHDOutpPresc c)
        {
            return Execute(BindPresc("UPDATE outp_presc SET " + PRESC_COLUMNS + " WHERE serial_no = :serial_no AND item_no = :item_no", c));
        }
    }
}
