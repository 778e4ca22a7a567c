using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class OrdersRules
    {
        /// <summary>
        /// 医师医嘱查询
        /// </summary>
        public int SearchDoctorOrderList(IHDDocOrderQry clsDocOrderQry, ref IHDDocOrderList clsListDocOrder)
        {
            m_clsValidate.CheckRequired(clsDocOrderQry, "clsDocOrderQry");
            return m_clsDAO.SearchDoctorOrderList(clsDocOrderQry, clsListDocOrder);
        }
    }
}
