/*
 * Writes one row into inp_charge_item_temp from an IHDInpChargeItemTemp, binding all 18 columns by
 * named parameter through the Sql, SetParam and Execute helpers from DAOBase. It returns Execute's
 * result and reads no rows.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// InpChargeItemTempDAO：数据访问
    /// </summary>
    public class InpChargeItemTempDAO : DAOBase
    {
        public InpChargeItemTempDAO(ISession session) : base(session) { }

        /// <summary>
        /// 写入一条住院划价临时记录
        /// </summary>
        public int InsertInpChargeItemTemp(IHDInpChargeItemTemp clsInpChargeItemTemp)
        {
            // The column list, the VALUES placeholders and the SetParam calls must stay in step.
            // Each placeholder has the same name as its column, so adding a column means editing
            // all three places. item_class is not bound from a raw field: eChargeItemClass is
            // first passed through IHDChargeInfoDAO.ItemClass, and that result is bound.
            return Execute(Sql("INSERT INTO inp_charge_item_temp (patient_id, visit_id, charge_type, subject, index1, index2, item_class, item_code,"
                + " item_name, item_spec, units, amount, ordered_by, performed_by, operator_no, serial_no, charges, costs) VALUES (:patient_id, :visit_id,"
                + " :charge_type, :subject, :index1, :index2, :item_class, :item_code, :item_name, :item_spec, :units, :amount, :ordered_by, :performed_by,"
                + " :operator_no, :serial_no, :charges, :costs)")
                .SetParam("patient_id", clsInpChargeItemTemp.strPatientId).SetParam("visit_id", clsInpChargeItemTemp.nVisitId).SetParam("charge_type", clsInpChargeItemTemp.strChargeType).SetParam("subject", clsInpChargeItemTemp.strSubject)
                .SetParam("index1", clsInpChargeItemTemp.strIndex1).SetParam("index2", clsInpChargeItemTemp.strIndex2).SetParam("item_class", IHDChargeInfoDAO.ItemClass(clsInpChargeItemTemp.eChargeItemClass))
                .SetParam("item_code", clsInpChargeItemTemp.strItemCode).SetParam("item_name", clsInpChargeItemTemp.strItemName).SetParam("item_spec", clsInpChargeItemTemp.strItemSpec).SetParam("units", clsInpChargeItemTemp.strUnits)
                .SetParam("amount", clsInpChargeItemTemp.dAmount).SetParam("ordered_by", clsInpChargeItemTemp.strOrderedBy).SetParam("performed_by", clsInpChargeItemTemp.strPerformedBy).SetParam("operator_no", clsInpChargeItemTemp.strOperatorNo)
                .SetParam("serial_no", clsInpChargeItemTemp.lSerialNo).SetParam("charges", clsInpChargeItemTemp.dCharges).SetParam("costs", clsInpChargeItemTemp.dCosts));
        }
    }
}
