using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalRules
    {
        /// <summary>
        /// 在院病人基本信息
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry q, ref IHDInPatBasicInfo c)
        {
            m_clsValidate.CheckRequired(q, "clsInPatQry");
            m_clsValidate.CheckRequired(c, "clsInPatBasicInfo");
            return m_clsDAO.GetInPatBasicInfo(q, ref c);
        }
    }
}
