/*
 * Maps outpatient prescription lines between IHDOutpPresc objects and outp_presc rows. ReadPresc
 * turns a result row into an object, and BindPresc binds all 26 fields to named parameters. The
 * update and delete statements find a row by serial_no plus item_no. Insert and update share
 * BindPresc, so an added column must appear in ReadPresc, BindPresc, the insert column list and
 * PRESC_COLUMNS alike. Each write returns the affected row count from Execute.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpPrescDAO：数据访问
    /// </summary>
    public class OutpPrescDAO : DAOBase
    {
        public OutpPrescDAO(ISession session) : base(session) { }

        /// <summary>
        /// This is the SET list for updates: the 24 non-key columns. It leaves out serial_no and
        /// item_no, which the WHERE clause of UpdateOutpPresc uses to find the row, so an update
        /// never moves a line to another order or item number.
        /// </summary>
        private const string PRESC_COLUMNS = "visit_date = :visit_date, visit_no = :visit_no, presc_no = :presc_no, presc_id = :presc_id,"
            + " charge_item_class = :charge_item_class, drug_code = :drug_code, drug_name = :drug_name, drug_spec = :drug_spec, firm_id = :firm_id,"
            + " units = :units, repetition = :repetition, amount = :amount, dosage = :dosage, dosage_units = :dosage_units, administration = :administration,"
            + " frequency = :frequency, provided_indicator = :provided_indicator, cost = :cost, charges = :charges, charge_indicator = :charge_indicator,"
            + " dispensary = :dispensary, presc_class = :presc_class, meno = :meno, dispensary_name = :dispensary_name";

        /// <summary>
        /// 门诊处方行
        /// </summary>
        internal static IHDOutpPresc ReadPresc(IDictionary clsRow)
        {
            // The keys are the outp_presc column names, one field per column, including serial_no
            // and item_no, which the update does not rewrite.
            IHDOutpPresc clsOutpPresc = new IHDOutpPresc();
            clsOutpPresc.nVisitNO = ReadInt(clsRow, "visit_no");
            clsOutpPresc.strSerialNO = ReadString(clsRow, "serial_no");
            clsOutpPresc.dtVisitDate = ReadDateTime(clsRow, "visit_date");
            clsOutpPresc.nPrescNO = ReadInt(clsRow, "presc_no");
            clsOutpPresc.strPrescID = ReadString(clsRow, "presc_id");
            clsOutpPresc.nItemNO = ReadInt(clsRow, "item_no");
            // charge_item_class is read back into IHDEnumChargeItemClass, the same enum that
            // BindPresc hands to SetParam on write.
            clsOutpPresc.eChargeItemClass = ReadEnum<IHDEnumChargeItemClass>(clsRow, "charge_item_class");
            clsOutpPresc.strDrugCode = ReadString(clsRow, "drug_code");
            clsOutpPresc.strDrugName = ReadString(clsRow, "drug_name");
            clsOutpPresc.strDrugSpec = ReadString(clsRow, "drug_spec");
            clsOutpPresc.strFirmID = ReadString(clsRow, "firm_id");
            clsOutpPresc.strUnits = ReadString(clsRow, "units");
            clsOutpPresc.nRepetition = ReadInt(clsRow, "repetition");
            clsOutpPresc.dAmount = ReadDouble(clsRow, "amount");
            clsOutpPresc.dDosage = ReadDouble(clsRow, "dosage");
            clsOutpPresc.strDosageUnits = ReadString(clsRow, "dosage_units");
            clsOutpPresc.strAdministration = ReadString(clsRow, "administration");
            clsOutpPresc.strFrequency = ReadString(clsRow, "frequency");
            clsOutpPresc.nProvidedIndicator = ReadInt(clsRow, "provided_indicator");
            clsOutpPresc.dCost = ReadDouble(clsRow, "cost");
            clsOutpPresc.dCharges = ReadDouble(clsRow, "charges");
            clsOutpPresc.nChargeIndicator = ReadInt(clsRow, "charge_indicator");
            clsOutpPresc.strDispensary = ReadString(clsRow, "dispensary");
            clsOutpPresc.strPrescClass = ReadString(clsRow, "presc_class");
            clsOutpPresc.strMeno = ReadString(clsRow, "meno");
            clsOutpPresc.strDispensaryName = ReadString(clsRow, "dispensary_name");
            return clsOutpPresc;
        }

        /// <summary>
        /// Binds all 26 named parameters whichever ones strSql uses. One helper therefore serves
        /// both the insert, which uses all 26, and the update, whose SET list and WHERE clause
        /// together use the same 26.
        /// </summary>
        private ISQLQuery BindPresc(string strSql, IHDOutpPresc clsOutpPresc)
        {
            return Sql(strSql).SetParam("visit_date", clsOutpPresc.dtVisitDate).SetParam("visit_no", clsOutpPresc.nVisitNO).SetParam("serial_no", clsOutpPresc.strSerialNO).SetParam("presc_no", clsOutpPresc.nPrescNO)
                .SetParam("presc_id", clsOutpPresc.strPrescID).SetParam("item_no", clsOutpPresc.nItemNO).SetParam("charge_item_class", clsOutpPresc.eChargeItemClass).SetParam("drug_code", clsOutpPresc.strDrugCode)
                .SetParam("drug_name", clsOutpPresc.strDrugName).SetParam("drug_spec", clsOutpPresc.strDrugSpec).SetParam("firm_id", clsOutpPresc.strFirmID).SetParam("units", clsOutpPresc.strUnits)
                .SetParam("repetition", clsOutpPresc.nRepetition).SetParam("amount", clsOutpPresc.dAmount).SetParam("dosage", clsOutpPresc.dDosage).SetParam("dosage_units", clsOutpPresc.strDosageUnits)
                .SetParam("administration", clsOutpPresc.strAdministration).SetParam("frequency", clsOutpPresc.strFrequency).SetParam("provided_indicator", clsOutpPresc.nProvidedIndicator)
                .SetParam("cost", clsOutpPresc.dCost).SetParam("charges", clsOutpPresc.dCharges).SetParam("charge_indicator", clsOutpPresc.nChargeIndicator).SetParam("dispensary", clsOutpPresc.strDispensary)
                .SetParam("presc_class", clsOutpPresc.strPrescClass).SetParam("meno", clsOutpPresc.strMeno).SetParam("dispensary_name", clsOutpPresc.strDispensaryName);
        }

        /// <summary>
        /// 插入一条门诊处方（药品）
        /// </summary>
        public int InsertOutpPresc(IHDOutpPresc clsOutpPresc)
        {
            // The column list and the value list run in the same order, 26 entries each, matching
            // the parameter names bound by BindPresc.
            return Execute(BindPresc("INSERT INTO outp_presc (visit_date, visit_no, serial_no, presc_no, presc_id, item_no, charge_item_class, drug_code,"
                + " drug_name, drug_spec, firm_id, units, repetition, amount, dosage, dosage_units, administration, frequency, provided_indicator, cost,"
                + " charges, charge_indicator, dispensary, presc_class, meno, dispensary_name) VALUES (:visit_date, :visit_no, :serial_no, :presc_no,"
                + " :presc_id, :item_no, :charge_item_class, :drug_code, :drug_name, :drug_spec, :firm_id, :units, :repetition, :amount, :dosage,"
                + " :dosage_units, :administration, :frequency, :provided_indicator, :cost, :charges, :charge_indicator, :dispensary, :presc_class,"
                + " :meno, :dispensary_name)", clsOutpPresc));
        }

        /// <summary>
        /// 按医嘱单号和项目序号删除门诊处方
        /// </summary>
        public int DeleteOutpPresc(string strSerialNO, int? nItemNO)
        {
            // Removes only the line whose serial_no and item_no both match. When nItemNO is null,
            // the comparison item_no = NULL matches no row in SQL, so 0 is returned.
            return Execute(Sql("DELETE FROM outp_presc WHERE serial_no = :serial_no AND item_no = :item_no").SetParam("serial_no", strSerialNO).SetParam("item_no", nItemNO));
        }

        /// <summary>
        /// 按医嘱单号和项目序号改门诊处方
        /// </summary>
        public int UpdateOutpPresc(IHDOutpPresc clsOutpPresc)
        {
            // Returns 0 when no line has this serial_no and item_no; the statement does not insert
            // a missing line.
            return Execute(BindPresc("UPDATE outp_presc SET " + PRESC_COLUMNS + " WHERE serial_no = :serial_no AND item_no = :item_no", clsOutpPresc));
        }
    }
}
