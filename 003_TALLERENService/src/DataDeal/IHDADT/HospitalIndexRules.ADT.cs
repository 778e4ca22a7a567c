using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class HospitalIndexRules
    {
        /// <summary>
        /// 医院索引（医院代码为空时全部）
        /// </summary>
        public int GetHospitalIndex(string strHospitalCode, ref IHDHospitalIndexList clsListHospitalIndex)
        {
            m_clsValidate.CheckRequired(clsListHospitalIndex, "clsListHospitalIndex");
            return m_clsDAO.GetHospitalIndex(strHospitalCode, ref clsListHospitalIndex);
        }
    }
}
