using System;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class OutpTreatRecDAO
    {
        private ISQLQuery BindTreat(string strSql, TALLEREN.DataModel.IHDOutpTreat c)
        {
            return Sql(strSql).P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNO).P("serial_no", c.strSerialNO).P("item_no", c.nItemNO)
                .P("item_class", c.eClinicItemClass).P("item_code", c.strItemCode).P("item_name", c.strItemName).P("item_spec", c.strItemSpec)
                .P("units", c.strUnits).P("amount", c.nAmount).P("frequency", c.strFrequency).P("performed_by", c.strPerformedBy).P("cost", c.dCost)
                .P("charges", c.dCharges).P("charge_indicator", c.nChargeIndicator).P("apoint_no", c.strApointNO).P("apoint_item_no", c.nApointItemNO);
        }

        /// <summary>
        /// 一次就诊的门诊处置，按医嘱单号、项目序号
        /// </summary>
        public int GetOutpTreats(DateTime dtVisitDate, int nVisitNO, ref IHDOutpTreatList clsListOutpTreat)
        {
            return Fill(clsListOutpTreat, Sql("SELECT * FROM outp_treat_rec WHERE visit_date = :visit_date AND visit_no = :visit_no ORDER BY serial_no, item_no")
                .P("visit_date", dtVisitDate).P("visit_no", nVisitNO), r =>
            {
                TALLEREN.DataModel.IHDOutpTreat c = new TALLEREN.DataModel.IHDOutpTreat();
                c.nVisitNO = N(r, "visit_no");
                c.strSerialNO = S(r, "serial_no");
                c.dtVisitDate = DT(r, "visit_date");
                c.nItemNO = N(r, "item_no");
                c.eClinicItemClass = E<IHDEnumClinicItemClass>(r, "item_class");
                c.strItemCode = S(r, "item_code");
                c.strItemName = S(r, "item_name");
                c.strItemSpec = S(r, "item_spec");
                c.strUnits = S(r, "units");
                c.nAmount = N(r, "amount");
                c.strFrequency = S(r, "frequency");
                c.strPerformedBy = S(r, "performed_by");
                c.dCost = D(r, "cost");
                c.dCharges = D(r, "charges");
                c.nChargeIndicator = N(r, "charge_indicator");
                c.strApointNO = S(r, "apoint_no");
                c.nApointItemNO = N(r, "apoint_item_no");
                return c;
            });
        }

        /// <summary>
        /// 插入一条门诊处置
        /// </summary>
        public int InsertOutpTreat(TALLEREN.DataModel.IHDOutpTreat c)
        {
            return Execute(BindTreat("INSERT INTO outp_treat_rec (visit_date, visit_no, serial_no, item_no, item_class, item_code, item_name, item_spec, units,"
                + " amount, frequency, performed_by, cost, charges, charge_indicator, apoint_no, apoint_item_no) VALUES (:visit_date, :visit_no, :serial_no,"
                + " :item_no, :item_class, :item_code, :item_name, :item_spec, :units, :amount, :frequency, :performed_by, :cost, :charges,"
                + " :charge_indicator, :apoint_no, :apoint_item_no)", c));
        }

        /// <summary>
        /// 按医嘱单号和项目序号删除门诊处置
        /// </summary>
        public int DeleteOutpTreat(string strSerialNO, int? nItemNO)
        {
            return Execute(Sql("DELETE FROM outp_treat_rec WHERE serial_no = :serial_no AND item_no = :item_no").P("serial_no", strSerialNO).P("item_no", nItemNO));
        }

        /// <summary>
        /// 按医嘱单号和项目序号改门诊处置
        /// </summary>
        public int UpdateOutpTreat(TALLEREN.DataModel.IHDOutpTreat c)
        {
            return Execute(BindTreat("UPDATE outp_treat_rec SET visit_date = :visit_date, visit_no = :visit_no, item_class = :item_class, item_code = :item_code,"
                + " item_name = :item_name, item_spec = :item_spec, units = :units, amount = :amount, frequency = :frequency, performed_by = :performed_by,"
                + " cost = :cost, charges = :charges, charge_indicator = :charge_indicator, apoint_no = :apoint_no, apoint_item_no = :apoint_item_no"
                + " WHERE serial_no = :serial_no AND item_no = :item_no", c));
        }
    }
}
