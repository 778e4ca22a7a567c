/*
 * Checks both lists, then passes the diagnosis lookup to DiagnosisInterestLabItemDAO and returns
 * its result unchanged.
 */
using System.Collections.Generic;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// DiagnosisInterestLabItemRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DiagnosisInterestLabItemRules : RulesBase<DiagnosisInterestLabItemDAO, DiagnosisInterestLabItemValidate>
    {
        public DiagnosisInterestLabItemRules(DiagnosisInterestLabItemDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 诊断对应的检验指标项：诊断名列表、结果列表必填
        /// </summary>
        public int GetDiagnosisInterestLabItem(List<string> listDiagName, ref List<string> listItemName)
        {
            // If listDiagName is empty and still reaches the DAO, the DAO returns 0 without
            // querying.
            m_clsValidate.CheckRequired(listDiagName, "listDiagName");
            m_clsValidate.CheckRequired(listItemName, "listItemName");
            return m_clsDAO.GetDiagnosisInterestLabItem(listDiagName, ref listItemName);
        }
    }
}
