using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class InHospitalOrderRules
    {
        /// <summary>
        /// 病区在院病人的医嘱
        /// </summary>
        public int SearchInHospitalOrderList(IHDInHospitalOrderQry clsInHospitalOrderQry, ref IHDInHospitalOrderList list)
        {
            m_clsValidate.CheckRequired(clsInHospitalOrderQry, "clsInHospitalOrderQry");
            m_clsValidate.CheckRequired(list, "clsListInHospitalOrder");
            return m_clsDAO.SearchInHospitalOrderList(clsInHospitalOrderQry, ref list);
        }
    }
}
