using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    public partial class InpChargeItemTempDAO
    {
        /// <summary>
        /// 写入一条住院划价临时记录
        /// </summary>
        public int InsertInpChargeItemTemp(IHDInpChargeItemTemp c)
        {
            return Execute(Sql("INSERT INTO inp_charge_item_temp (patient_id, visit_id, charge_type, subject, index1, index2, item_class, item_code,"
                + " item_name, item_spec, units, amount, ordered_by, performed_by, operator_no, serial_no, charges, costs) VALUES (:patient_id, :visit_id,"
                + " :charge_type, :subject, :index1, :index2, :item_class, :item_code, :item_name, :item_spec, :units, :amount, :ordered_by, :performed_by,"
                + " :operator_no, :serial_no, :charges, :costs)")
                .P("patient_id", c.strPatientId).P("visit_id", c.nVisitId).P("charge_type", c.strChargeType).P("subject", c.strSubject)
                .P("index1", c.strIndex1).P("index2", c.strIndex2).P("item_class", IHDChargeInfoDAO.ItemClass(c.eChargeItemClass))
                .P("item_code", c.strItemCode).P("item_name", c.strItemName).P("item_spec", c.strItemSpec).P("units", c.strUnits)
                .P("amount", c.dAmount).P("ordered_by", c.strOrderedBy).P("performed_by", c.strPerformedBy).P("operator_no", c.strOperatorNo)
                .P("serial_no", c.lSerialNo).P("charges", c.dCharges).P("costs", c.dCosts));
        }
    }
}
