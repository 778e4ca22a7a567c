using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class OutpOrdersDAO
    {
        /// <summary>
        /// 插入一条门诊医嘱
        /// </summary>
        public int InsertOutpOrders(IHDOutpOrder c)
        {
            return Execute(Sql("INSERT INTO outp_orders (patient_id, visit_date, visit_no, serial_no, ordered_by, doctor, order_date)"
                + " VALUES (:patient_id, :visit_date, :visit_no, :serial_no, :ordered_by, :doctor, :order_date)")
                .P("patient_id", c.strPatientID).P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNO).P("serial_no", c.strSerialNO)
                .P("ordered_by", c.strOrderedBy).P("doctor", c.strDoctor).P("order_date", c.dtOrderDate));
        }
    }
}
