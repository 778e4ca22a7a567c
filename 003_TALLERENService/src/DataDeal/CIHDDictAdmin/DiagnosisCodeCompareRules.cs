/*
 * Guards the old-code lookup by checking both the new code and the target list, then lets
 * DiagnosisCodeCompareDAO run the query and returns its count unchanged.
 */
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisCodeCompareRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DiagnosisCodeCompareRules : RulesBase<DiagnosisCodeCompareDAO, DiagnosisCodeCompareValidate>
    {
        public DiagnosisCodeCompareRules(DiagnosisCodeCompareDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 新诊断编码对应的旧编码，新编码必填
        /// </summary>
        public int GetICDOldCode(string strNewCode, ref List<string> strListOldCode)
        {
            // The new code is checked first, so a missing value is caught before any query is
            // built.
            m_clsValidate.CheckRequired(strNewCode, "strNewCode");
            m_clsValidate.CheckRequired(strListOldCode, "strListOldCode");
            return m_clsDAO.GetICDOldCode(strNewCode, ref strListOldCode);
        }
    }
}
