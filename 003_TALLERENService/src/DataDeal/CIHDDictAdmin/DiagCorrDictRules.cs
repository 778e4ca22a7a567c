/*
 * Makes sure a diagnosis-correspondence list was passed, then lets DiagCorrDictDAO fill it and
 * hands back the DAO's count. The DAO and the validator both come from RulesBase, which the
 * constructor sets up.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagCorrDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DiagCorrDictRules : RulesBase<DiagCorrDictDAO, DiagCorrDictValidate>
    {
        public DiagCorrDictRules(DiagCorrDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 诊断符合字典
        /// </summary>
        public int GetDiagCorrList(ref IHDDiagCorrList clsListDiagCorr)
        {
            m_clsValidate.CheckRequired(clsListDiagCorr, "clsListDiagCorr");
            return m_clsDAO.GetDiagCorrList(ref clsListDiagCorr);
        }
    }
}
