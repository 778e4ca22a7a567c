using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class TreatingResultDictRules
    {
        /// <summary>
        /// 治疗结果字典
        /// </summary>
        public int GetTreatingResultList(ref IHDTreatingResultList clsListTreatingResult)
        {
            m_clsValidate.CheckRequired(clsListTreatingResult, "clsListTreatingResult");
            return m_clsDAO.GetTreatingResultList(ref clsListTreatingResult);
        }
    }
}
