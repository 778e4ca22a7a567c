using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DiagCompGroupDictRules
    {
        /// <summary>
        /// 并发症分组字典
        /// </summary>
        public int GetDiagCompList(ref IHDDiagCompList clsListDiagComp)
        {
            m_clsValidate.CheckRequired(clsListDiagComp, "clsListDiagComp");
            return m_clsDAO.GetDiagCompList(ref clsListDiagComp);
        }
    }
}
