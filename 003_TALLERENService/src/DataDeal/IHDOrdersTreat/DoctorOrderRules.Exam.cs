using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class DoctorOrderRules
    {
        /// <summary>
        /// 新增医师医嘱，病人ID、住院次数、医嘱号必填
        /// </summary>
        public int InsertDoctorOrder(IHDDocOrder clsDocOrder)
        {
            m_clsValidate.CheckRequired(clsDocOrder, "clsDocOrder");
            m_clsValidate.CheckRequired(clsDocOrder.strPatientID, "clsDocOrder.strPatientID");
            m_clsValidate.CheckRequired(clsDocOrder.nVisitID, "clsDocOrder.nVisitID");
            m_clsValidate.CheckRequired(clsDocOrder.nOrderNo, "clsDocOrder.nOrderNo");
            return m_clsDAO.InsertDoctorOrder(clsDocOrder);
        }
    }
}
