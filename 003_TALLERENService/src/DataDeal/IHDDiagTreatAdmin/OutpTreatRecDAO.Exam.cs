using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class OutpTreatRecDAO
    {
        /// <summary>
        /// 新增门诊处置记录，返回新增的行数
        /// </summary>
        public int InsertOutpTreatList(IHDOutpTreatList clsList)
        {
            int n = 0;
            foreach (IHDOutpTreat t in clsList)
            {
                n += Execute(Sql("INSERT INTO outp_treat_rec (visit_no, serial_no, visit_date, item_no, clinic_item_class, item_code, item_name, item_spec, units, amount,"
                    + " frequency, performed_by, cost, charges, charge_indicator, apoint_no, apoint_item_no) VALUES (:visit_no, :serial_no, :visit_date, :item_no,"
                    + " :clinic_item_class, :item_code, :item_name, :item_spec, :units, :amount, :frequency, :performed_by, :cost, :charges, :charge_indicator, :apoint_no,"
                    + " :apoint_item_no)")
                    .P("visit_no", t.nVisitNO).P("serial_no", t.strSerialNO).P("visit_date", t.dtVisitDate).P("item_no", t.nItemNO)
                    .P("clinic_item_class", t.eClinicItemClass).P("item_code", t.strItemCode).P("item_name", t.strItemName).P("item_spec", t.strItemSpec)
                    .P("units", t.strUnits).P("amount", t.nAmount).P("frequency", t.strFrequency).P("performed_by", t.strPerformedBy)
                    .P("cost", t.dCost).P("charges", t.dCharges).P("charge_indicator", t.nChargeIndicator).P("apoint_no", t.strApointNO)
                    .P("apoint_item_no", t.nApointItemNO));
            }
            return n;
        }
    }
}
