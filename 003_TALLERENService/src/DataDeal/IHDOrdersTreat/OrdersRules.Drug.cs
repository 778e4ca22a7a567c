using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class OrdersRules
    {
        /// <summary>
        /// 删除医嘱：病人ID、住院次数、医嘱号、子号必填
        /// </summary>
        public int DeleteOrder(IHDOrder clsOrder)
        {
            CheckOrderKey(clsOrder);
            return m_clsDAO.DeleteOrder(clsOrder);
        }

        /// <summary>
        /// 写入医嘱：病人ID、住院次数、医嘱号、子号必填
        /// </summary>
        public int InsertOrder(IHDOrder clsOrder)
        {
            CheckOrderKey(clsOrder);
            return m_clsDAO.InsertOrder(clsOrder);
        }

        private void CheckOrderKey(IHDOrder clsOrder)
        {
            m_clsValidate.CheckRequired(clsOrder, "clsOrder");
            m_clsValidate.CheckRequired(clsOrder.strPatientID, "clsOrder.strPatientID");
            m_clsValidate.CheckRequired(clsOrder.nVisitID, "clsOrder.nVisitID");
            m_clsValidate.CheckRequired(clsOrder.nOrderNo, "clsOrder.nOrderNo");
            m_clsValidate.CheckRequired(clsOrder.nOrderSubNo, "clsOrder.nOrderSubNo");
        }
    }
}
