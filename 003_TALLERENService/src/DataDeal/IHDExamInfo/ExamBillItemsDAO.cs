/*
 * Writes one exam billing item row by binding each field of an IHDExamBillItems to a named
 * parameter of an INSERT, and returns what Execute reports. The statement lists 18 columns, and
 * each placeholder has the same name as its column. No argument check is made here;
 * ExamBillItemsRules requires the object and its exam number before calling this.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamBillItemsDAO：数据访问
    /// </summary>
    public class ExamBillItemsDAO : DAOBase
    {
        public ExamBillItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 新增检查计费项目
        /// </summary>
        public int InsertExamBillItems(IHDExamBillItems clsExamBillItems)
        {
            // The column list, the VALUES placeholders and the SetParam chain must change
            // together. A placeholder with no SetParam, or a name spelled differently in one of
            // the three places, leaves the statement with an unbound name.
            return Execute(Sql("INSERT INTO exam_bill_items (exam_no, exam_item_no, charge_item_no, patient_id, visit_id, item_class, item_name, item_code, item_spec, units,"
                + " amount, ordered_by, performed_by, costs, charges, bill_date_time, operator_no, verified_indicator) VALUES (:exam_no, :exam_item_no, :charge_item_no,"
                + " :patient_id, :visit_id, :item_class, :item_name, :item_code, :item_spec, :units, :amount, :ordered_by, :performed_by, :costs, :charges, :bill_date_time,"
                + " :operator_no, :verified_indicator)")
                .SetParam("exam_no", clsExamBillItems.strExamNo).SetParam("exam_item_no", clsExamBillItems.nExamItemNo).SetParam("charge_item_no", clsExamBillItems.nChargeItemNo).SetParam("patient_id", clsExamBillItems.strPatientID)
                .SetParam("visit_id", clsExamBillItems.nVisitID).SetParam("item_class", clsExamBillItems.chItemClass).SetParam("item_name", clsExamBillItems.strItemName).SetParam("item_code", clsExamBillItems.strItemCode)
                .SetParam("item_spec", clsExamBillItems.strItemSpec).SetParam("units", clsExamBillItems.strUnits).SetParam("amount", clsExamBillItems.dAmount).SetParam("ordered_by", clsExamBillItems.strOrderedBy)
                .SetParam("performed_by", clsExamBillItems.strPerformedBy).SetParam("costs", clsExamBillItems.dCosts).SetParam("charges", clsExamBillItems.dCharges).SetParam("bill_date_time", clsExamBillItems.dtBillDateTime)
                .SetParam("operator_no", clsExamBillItems.strOperatorNo).SetParam("verified_indicator", clsExamBillItems.nVerifiedIndicator));
        }
    }
}
