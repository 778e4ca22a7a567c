using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class ExamBillItemsDAO
    {
        /// <summary>
        /// 新增检查计费项目
        /// </summary>
        public int InsertExamBillItems(IHDExamBillItems c)
        {
            return Execute(Sql("INSERT INTO exam_bill_items (exam_no, exam_item_no, charge_item_no, patient_id, visit_id, item_class, item_name, item_code, item_spec, units,"
                + " amount, ordered_by, performed_by, costs, charges, bill_date_time, operator_no, verified_indicator) VALUES (:exam_no, :exam_item_no, :charge_item_no,"
                + " :patient_id, :visit_id, :item_class, :item_name, :item_code, :item_spec, :units, :amount, :ordered_by, :performed_by, :costs, :charges, :bill_date_time,"
                + " :operator_no, :verified_indicator)")
                .P("exam_no", c.strExamNo).P("exam_item_no", c.nExamItemNo).P("charge_item_no", c.nChargeItemNo).P("patient_id", c.strPatientID)
                .P("visit_id", c.nVisitID).P("item_class", c.chItemClass).P("item_name", c.strItemName).P("item_code", c.strItemCode)
                .P("item_spec", c.strItemSpec).P("units", c.strUnits).P("amount", c.dAmount).P("ordered_by", c.strOrderedBy)
                .P("performed_by", c.strPerformedBy).P("costs", c.dCosts).P("charges", c.dCharges).P("bill_date_time", c.dtBillDateTime)
                .P("operator_no", c.strOperatorNo).P("verified_indicator", c.nVerifiedIndicator));
        }
    }
}
