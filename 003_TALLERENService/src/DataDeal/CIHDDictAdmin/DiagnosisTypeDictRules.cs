/*
 * Checks that a diagnosis-type list was supplied, then delegates the full dictionary load to
 * DiagnosisTypeDictDAO and returns its count.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DiagnosisTypeDictRules : RulesBase<DiagnosisTypeDictDAO, DiagnosisTypeDictValidate>
    {
        public DiagnosisTypeDictRules(DiagnosisTypeDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 诊断类别字典
        /// </summary>
        public int GetDiagnosisTypeList(ref IHDDiagnosisTypeList clsListDiagnosisType)
        {
            // The check runs first, so a missing list is caught before the DAO's Fill call.
            m_clsValidate.CheckRequired(clsListDiagnosisType, "clsListDiagnosisType");
            return m_clsDAO.GetDiagnosisTypeList(ref clsListDiagnosisType);
        }
    }
}
