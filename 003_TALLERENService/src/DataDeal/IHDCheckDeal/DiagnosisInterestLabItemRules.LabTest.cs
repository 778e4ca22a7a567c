using System.Collections.Generic;

namespace DataDeal.IHDCheckDeal
{
    public partial class DiagnosisInterestLabItemRules
    {
        /// <summary>
        /// 诊断对应的检验指标项：诊断名列表、结果列表必填
        /// </summary>
        public int GetDiagnosisInterestLabItem(List<string> listDiagName, ref List<string> listItemName)
        {
            m_clsValidate.CheckRequired(listDiagName, "listDiagName");
            m_clsValidate.CheckRequired(listItemName, "listItemName");
            return m_clsDAO.GetDiagnosisInterestLabItem(listDiagName, ref listItemName);
        }
    }
}
