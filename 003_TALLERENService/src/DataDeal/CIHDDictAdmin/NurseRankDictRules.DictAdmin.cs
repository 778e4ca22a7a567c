using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class NurseRankDictRules
    {
        /// <summary>
        /// 班次字典
        /// </summary>
        public int GetRankInfoList(ref IHDRankInfoList clsListRankInfo)
        {
            m_clsValidate.CheckRequired(clsListRankInfo, "clsListRankInfo");
            return m_clsDAO.GetRankInfoList(ref clsListRankInfo);
        }
    }
}
