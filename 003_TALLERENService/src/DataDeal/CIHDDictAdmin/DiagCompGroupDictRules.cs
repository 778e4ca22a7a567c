/*
 * Checks the list with CheckRequired and lets DiagCompGroupDictDAO fill it by ref. The DAO's
 * result goes back to the caller as is.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagCompGroupDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DiagCompGroupDictRules : RulesBase<DiagCompGroupDictDAO, DiagCompGroupDictValidate>
    {
        public DiagCompGroupDictRules(DiagCompGroupDictDAO clsDAO) : base(clsDAO) { }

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
