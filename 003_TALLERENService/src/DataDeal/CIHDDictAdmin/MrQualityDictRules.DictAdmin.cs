using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class MrQualityDictRules
    {
        /// <summary>
        /// 病案质量字典
        /// </summary>
        public int GetMRQualityList(ref IHDMRQualityList clsListMRQuatity)
        {
            m_clsValidate.CheckRequired(clsListMRQuatity, "clsListMRQuatity");
            return m_clsDAO.GetMRQualityList(ref clsListMRQuatity);
        }
    }
}
