using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalRules
    {
        /// <summary>
        /// 在院病人基本信息
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfo clsInPatBasicInfo)
        {
            m_clsValidate.CheckRequired(clsInPatQry, "clsInPatQry");
            m_clsValidate.CheckRequired(clsInPatBasicInfo, "clsInPatBasicInfo");
            return m_clsDAO.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
        }
    }
}
