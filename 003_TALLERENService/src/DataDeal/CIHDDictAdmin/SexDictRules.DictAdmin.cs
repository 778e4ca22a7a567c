using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class SexDictRules
    {
        /// <summary>
        /// 性别字典
        /// </summary>
        public int GetSexList(ref IHDSexList clsListSex)
        {
            m_clsValidate.CheckRequired(clsListSex, "clsListSex");
            return m_clsDAO.GetSexList(ref clsListSex);
        }
    }
}
