using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IsolationIndicatorDictRules
    {
        /// <summary>
        /// 隔离标志字典
        /// </summary>
        public int GetIsolationIndicatorList(ref IHDIsolationIndicatorList clsListIsolationIndicator)
        {
            m_clsValidate.CheckRequired(clsListIsolationIndicator, "clsListIsolationIndicator");
            return m_clsDAO.GetIsolationIndicatorList(ref clsListIsolationIndicator);
        }
    }
}
