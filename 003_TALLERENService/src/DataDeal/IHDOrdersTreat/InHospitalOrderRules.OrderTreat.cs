using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class InHospitalOrderRules
    {
        /// <summary>
        /// 病区在院病人的医嘱
        /// </summary>
        public int SearchInHospitalOrderList(IHDInHospitalOrderQry q, ref IHDInHospitalOrderList list)
        {
            m_clsValidate.CheckRequired(q, "clsInHospitalOrderQry");
            m_clsValidate.CheckRequired(list, "clsListInHospitalOrder");
            return m_clsDAO.SearchInHospitalOrderList(q, ref list);
        }
    }
}
