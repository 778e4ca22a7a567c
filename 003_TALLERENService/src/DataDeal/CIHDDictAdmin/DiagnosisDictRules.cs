/*
 * Acts as a front for DiagnosisDictDAO and checks its inputs first. The code lookup needs the
 * name, and the infect_indicator lookup needs both the code and the result list.
 */
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DiagnosisDictRules : RulesBase<DiagnosisDictDAO, DiagnosisDictValidate>
    {
        public DiagnosisDictRules(DiagnosisDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 诊断名称对应的诊断编码，名称必填
        /// </summary>
        public int GetDiagnosisCode(string strDiagnosisName, ref string strDiagnosisCode)
        {
            // Only the name is checked, because strDiagnosisCode is an output and may arrive
            // empty.
            m_clsValidate.CheckRequired(strDiagnosisName, "strDiagnosisName");
            return m_clsDAO.GetDiagnosisCode(strDiagnosisName, ref strDiagnosisCode);
        }

        /// <summary>
        /// 诊断编码的传染病标志，编码必填
        /// </summary>
        public int GetDiagnosisInfectIndicator(string strDiagnosisCode, ref List<string> strListInfectIndicator)
        {
            // Both the code and the list must be present before the DAO binds the code and fills
            // the list.
            m_clsValidate.CheckRequired(strDiagnosisCode, "strDiagnosisCode");
            m_clsValidate.CheckRequired(strListInfectIndicator, "strListInfectIndicator");
            return m_clsDAO.GetDiagnosisInfectIndicator(strDiagnosisCode, ref strListInfectIndicator);
        }
    }
}
