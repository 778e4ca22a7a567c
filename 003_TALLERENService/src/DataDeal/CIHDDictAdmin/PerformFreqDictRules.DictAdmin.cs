using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class PerformFreqDictRules
    {
        /// <summary>
        /// 执行频次字典
        /// </summary>
        public int GetPerfromFreqList(ref IHDPerformFreqList clsListPerformFreq)
        {
            m_clsValidate.CheckRequired(clsListPerformFreq, "clsListPerformFreq");
            return m_clsDAO.GetPerfromFreqList(ref clsListPerformFreq);
        }
    }
}
