using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class PatAdmConditionDictRules
    {
        /// <summary>
        /// 入院病情字典
        /// </summary>
        public int GetPatAdmConditionList(ref IHDPatAdmConditionList clsListPatAdmCondition)
        {
            m_clsValidate.CheckRequired(clsListPatAdmCondition, "clsListPatAdmCondition");
            return m_clsDAO.GetPatAdmConditionList(ref clsListPatAdmCondition);
        }
    }
}
