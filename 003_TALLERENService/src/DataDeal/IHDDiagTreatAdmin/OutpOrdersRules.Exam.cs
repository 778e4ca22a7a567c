using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class OutpOrdersRules
    {
        /// <summary>
        /// 新增门诊医嘱，病人ID必填
        /// </summary>
        public int InsertOutpOrders(IHDOutpOrder clsOutpOrder)
        {
            m_clsValidate.CheckRequired(clsOutpOrder, "clsOutpOrder");
            m_clsValidate.CheckRequired(clsOutpOrder.strPatientID, "clsOutpOrder.strPatientID");
            return m_clsDAO.InsertOutpOrders(clsOutpOrder);
        }
    }
}
