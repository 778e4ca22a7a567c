using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DeliverRankDictRules
    {
        /// <summary>
        /// 产程字典
        /// </summary>
        public int GetDeliverRankList(ref IHDDeliverRankInfoList clsListDeliverRankInfo)
        {
            m_clsValidate.CheckRequired(clsListDeliverRankInfo, "clsListDeliverRankInfo");
            return m_clsDAO.GetDeliverRankList(ref clsListDeliverRankInfo);
        }
    }
}
