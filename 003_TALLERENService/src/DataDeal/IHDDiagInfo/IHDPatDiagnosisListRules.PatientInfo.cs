using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    public partial class IHDPatDiagnosisListRules
    {
        /// <summary>
        /// 病人诊断，病人ID必填
        /// </summary>
        public int GetPatDiagnosis(IHDPatDiagnosisQry clsQry, ref IHDPatDiagnosisList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsPatDiagnosisQry");
            m_clsValidate.CheckRequired(clsQry.strPatientID, "clsPatDiagnosisQry.strPatientID");
            m_clsValidate.CheckRequired(clsList, "lstPatDiagnosis");
            return m_clsDAO.GetPatDiagnosis(clsQry, ref clsList);
        }
    }
}
