using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class AnaesthesiaDictRules
    {
        /// <summary>
        /// 麻醉方法字典
        /// </summary>
        public int GetAnaesthesiaList(ref IHDAnaesthesiaList clsListAnaesthesia)
        {
            m_clsValidate.CheckRequired(clsListAnaesthesia, "clsListAnaesthesia");
            return m_clsDAO.GetAnaesthesiaList(ref clsListAnaesthesia);
        }
    }
}
