using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class OutpOrdersRules
    {
        /// <summary>
        /// 插入一条门诊医嘱：医嘱、病人ID、就诊日期、就诊号、流水号必填
        /// </summary>
        public int InsertOutpOrders(IHDOutpOrder clsOutpOrder)
        {
            m_clsValidate.CheckRequired(clsOutpOrder, "clsOutpOrder");
            m_clsValidate.CheckRequired(clsOutpOrder.strPatientID, "clsOutpOrder.strPatientID");
            m_clsValidate.CheckRequired(clsOutpOrder.dtVisitDate, "clsOutpOrder.dtVisitDate");
            m_clsValidate.CheckRequired(clsOutpOrder.nVisitNO, "clsOutpOrder.nVisitNO");
            m_clsValidate.CheckRequired(clsOutpOrder.strSerialNO, "clsOutpOrder.strSerialNO");
            return m_clsDAO.InsertOutpOrders(clsOutpOrder);
        }
    }
}
