using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class HealDictRules
    {
        /// <summary>
        /// 愈合字典
        /// </summary>
        public int GetHealList(ref IHDHealList clsListHeal)
        {
            m_clsValidate.CheckRequired(clsListHeal, "clsListHeal");
            return m_clsDAO.GetHealList(ref clsListHeal);
        }
    }
}
