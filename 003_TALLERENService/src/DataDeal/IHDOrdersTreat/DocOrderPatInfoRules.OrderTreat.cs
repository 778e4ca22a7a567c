using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class DocOrderPatInfoRules
    {
        /// <summary>
        /// 在院病人的医师医嘱
        /// </summary>
        public int SearchInHospitalDoctorOrderList(IHDInHospitalDocOrderQry clsInHospitalDocOrderQry, ref IHDDocOrderPatInfoList list)
        {
            m_clsValidate.CheckRequired(clsInHospitalDocOrderQry, "clsDocOrderQry");
            m_clsValidate.CheckRequired(list, "clsListDocOrderPatInfo");
            return m_clsDAO.SearchInHospitalDoctorOrderList(clsInHospitalDocOrderQry, ref list);
        }
    }
}
