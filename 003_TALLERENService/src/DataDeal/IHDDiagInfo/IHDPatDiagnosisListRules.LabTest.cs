using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    public partial class IHDPatDiagnosisListRules
    {
        /// <summary>
        /// 病人诊断：查询、列表必填
        /// </summary>
        public int GetPatDiagnosis(IHDPatDiagnosisQry clsPatDiagnosisQry, ref IHDPatDiagnosisList clsListPatDiagnosis)
        {
            m_clsValidate.CheckRequired(clsPatDiagnosisQry, "clsPatDiagnosisQry");
            m_clsValidate.CheckRequired(clsListPatDiagnosis, "clsListPatDiagnosis");
            return m_clsDAO.GetPatDiagnosis(clsPatDiagnosisQry, ref clsListPatDiagnosis);
        }
    }
}
