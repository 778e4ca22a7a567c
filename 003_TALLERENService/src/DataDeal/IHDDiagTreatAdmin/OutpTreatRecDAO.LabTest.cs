using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class OutpTreatRecDAO
    {
        /// <summary>
        /// 插入一条门诊处置记录
        /// </summary>
        public int InsertOutpTreat(TALLEREN.DataModel.IHDOutpTreat c)
        {
            return Execute(Sql("INSERT INTO outp_treat_rec (visit_date, visit_no, serial_no, item_no, clinic_item_class, item_code, item_name, item_spec, units,"
                + " amount, frequency, performed_by, cost, charges, charge_indicator, apoint_no, apoint_item_no)"
                + " VALUES (:visit_date, :visit_no, :serial_no, :item_no, :clinic_item_class, :item_code, :item_name, :item_spec, :units,"
                + " :amount, :frequency, :performed_by, :cost, :charges, :charge_indicator, :apoint_no, :apoint_item_no)")
                .P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNO).P("serial_no", c.strSerialNO).P("item_no", c.nItemNO)
                .P("clinic_item_class", c.eClinicItemClass).P("item_code", c.strItemCode).P("item_name", c.strItemName).P("item_spec", c.strItemSpec)
                .P("units", c.strUnits).P("amount", c.nAmount).P("frequency", c.strFrequency).P("performed_by", c.strPerformedBy).P("cost", c.dCost)
                .P("charges", c.dCharges).P("charge_indicator", c.nChargeIndicator).P("apoint_no", c.strApointNO).P("apoint_item_no", c.nApointItemNO));
        }
    }
}
