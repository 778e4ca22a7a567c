/*
 * Reads and writes outpatient treatment records in outp_treat_rec, keyed by order serial number
 * plus item number. GetOutpTreats maps every row of one visit into the caller's list through Fill.
 * Insert and update share BindTreat, which binds all 17 fields whatever the statement uses. Each
 * write returns the row count from Execute.
 */
using System;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpTreatRecDAO：数据访问
    /// </summary>
    public class OutpTreatRecDAO : DAOBase
    {
        public OutpTreatRecDAO(ISession session) : base(session) { }

        /// <summary>
        /// Binds every field as a named parameter. The insert uses all 17, and the update's SET
        /// list plus its WHERE clause use the same 17, so a new column must be added here, to both
        /// statements and to the row mapping in GetOutpTreats.
        /// </summary>
        private ISQLQuery BindTreat(string strSql, TALLEREN.DataModel.IHDOutpTreat clsOutpTreat)
        {
            return Sql(strSql).SetParam("visit_date", clsOutpTreat.dtVisitDate).SetParam("visit_no", clsOutpTreat.nVisitNO).SetParam("serial_no", clsOutpTreat.strSerialNO).SetParam("item_no", clsOutpTreat.nItemNO)
                .SetParam("item_class", clsOutpTreat.eClinicItemClass).SetParam("item_code", clsOutpTreat.strItemCode).SetParam("item_name", clsOutpTreat.strItemName).SetParam("item_spec", clsOutpTreat.strItemSpec)
                .SetParam("units", clsOutpTreat.strUnits).SetParam("amount", clsOutpTreat.nAmount).SetParam("frequency", clsOutpTreat.strFrequency).SetParam("performed_by", clsOutpTreat.strPerformedBy).SetParam("cost", clsOutpTreat.dCost)
                .SetParam("charges", clsOutpTreat.dCharges).SetParam("charge_indicator", clsOutpTreat.nChargeIndicator).SetParam("apoint_no", clsOutpTreat.strApointNO).SetParam("apoint_item_no", clsOutpTreat.nApointItemNO);
        }

        /// <summary>
        /// 一次就诊的门诊处置，按医嘱单号、项目序号
        /// </summary>
        public int GetOutpTreats(DateTime dtVisitDate, int nVisitNO, ref IHDOutpTreatList clsListOutpTreat)
        {
            // Rows come back ordered by serial_no, then item_no. Here serial_no compares as text,
            // so "100" sorts before "99", unlike the length-first order GetOutpOrders uses for
            // order headers.
            return Fill(clsListOutpTreat, Sql("SELECT * FROM outp_treat_rec WHERE visit_date = :visit_date AND visit_no = :visit_no ORDER BY serial_no, item_no")
                .SetParam("visit_date", dtVisitDate).SetParam("visit_no", nVisitNO), clsRow =>
            {
                TALLEREN.DataModel.IHDOutpTreat clsOutpTreat = new TALLEREN.DataModel.IHDOutpTreat();
                clsOutpTreat.nVisitNO = ReadInt(clsRow, "visit_no");
                clsOutpTreat.strSerialNO = ReadString(clsRow, "serial_no");
                clsOutpTreat.dtVisitDate = ReadDateTime(clsRow, "visit_date");
                clsOutpTreat.nItemNO = ReadInt(clsRow, "item_no");
                // item_class is read into IHDEnumClinicItemClass, the enum that BindTreat binds on
                // write, and amount is read as an int to match nAmount.
                clsOutpTreat.eClinicItemClass = ReadEnum<IHDEnumClinicItemClass>(clsRow, "item_class");
                clsOutpTreat.strItemCode = ReadString(clsRow, "item_code");
                clsOutpTreat.strItemName = ReadString(clsRow, "item_name");
                clsOutpTreat.strItemSpec = ReadString(clsRow, "item_spec");
                clsOutpTreat.strUnits = ReadString(clsRow, "units");
                clsOutpTreat.nAmount = ReadInt(clsRow, "amount");
                clsOutpTreat.strFrequency = ReadString(clsRow, "frequency");
                clsOutpTreat.strPerformedBy = ReadString(clsRow, "performed_by");
                clsOutpTreat.dCost = ReadDouble(clsRow, "cost");
                clsOutpTreat.dCharges = ReadDouble(clsRow, "charges");
                clsOutpTreat.nChargeIndicator = ReadInt(clsRow, "charge_indicator");
                clsOutpTreat.strApointNO = ReadString(clsRow, "apoint_no");
                clsOutpTreat.nApointItemNO = ReadInt(clsRow, "apoint_item_no");
                return clsOutpTreat;
            });
        }

        /// <summary>
        /// 插入一条门诊处置
        /// </summary>
        public int InsertOutpTreat(TALLEREN.DataModel.IHDOutpTreat clsOutpTreat)
        {
            // The column list and the value list run in the same order, 17 entries each, matching
            // BindTreat's parameter names.
            return Execute(BindTreat("INSERT INTO outp_treat_rec (visit_date, visit_no, serial_no, item_no, item_class, item_code, item_name, item_spec, units,"
                + " amount, frequency, performed_by, cost, charges, charge_indicator, apoint_no, apoint_item_no) VALUES (:visit_date, :visit_no, :serial_no,"
                + " :item_no, :item_class, :item_code, :item_name, :item_spec, :units, :amount, :frequency, :performed_by, :cost, :charges,"
                + " :charge_indicator, :apoint_no, :apoint_item_no)", clsOutpTreat));
        }

        /// <summary>
        /// 按医嘱单号和项目序号删除门诊处置
        /// </summary>
        public int DeleteOutpTreat(string strSerialNO, int? nItemNO)
        {
            // Deletes only the record whose serial_no and item_no both match. A null nItemNO gives
            // item_no = NULL, which no row satisfies in SQL, so 0 is returned.
            return Execute(Sql("DELETE FROM outp_treat_rec WHERE serial_no = :serial_no AND item_no = :item_no").SetParam("serial_no", strSerialNO).SetParam("item_no", nItemNO));
        }

        /// <summary>
        /// 按医嘱单号和项目序号改门诊处置
        /// </summary>
        public int UpdateOutpTreat(TALLEREN.DataModel.IHDOutpTreat clsOutpTreat)
        {
            // serial_no and item_no stay out of the SET list because they locate the row. A record
            // with no match is not inserted, and the call returns 0.
            return Execute(BindTreat("UPDATE outp_treat_rec SET visit_date = :visit_date, visit_no = :visit_no, item_class = :item_class, item_code = :item_code,"
                + " item_name = :item_name, item_spec = :item_spec, units = :units, amount = :amount, frequency = :frequency, performed_by = :performed_by,"
                + " cost = :cost, charges = :charges, charge_indicator = :charge_indicator, apoint_no = :apoint_no, apoint_item_no = :apoint_item_no"
                + " WHERE serial_no = :serial_no AND item_no = :item_no", clsOutpTreat));
        }
    }
}
