using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    public partial class IHDPatDiagnosisListRules
    {
        /// <summary>
        /// 由 DAOBase 形式的 DAO 建立
        /// </summary>
        public IHDPatDiagnosisListRules(DAOBase clsDAO) : base((IHDPatDiagnosisListDAO)clsDAO) { }

        /// <summary>
        /// 在院病人的诊断
        /// </summary>
        public int GetInHospitalPatDiagnosis(IHDPatDiagnosisQry clsPatDiagnosisQry, ref IHDPatDiagnosisList clsListPatDiagnosis)
        {
            m_clsValidate.CheckRequired(clsPatDiagnosisQry, "clsPatDiagnosisQry");
            m_clsValidate.CheckRequired(clsListPatDiagnosis, "clsListPatDiagnosis");
            return m_clsDAO.GetPatDiagnosis(clsPatDiagnosisQry, true, ref clsListPatDiagnosis);
        }

        /// <summary>
        /// 医生借阅病案的病人的诊断
        /// </summary>
        public int GetOutHospitalPatDiagnosis(IHDPatDiagnosisQry clsPatDiagnosisQry, ref IHDPatDiagnosisList clsListPatDiagnosis)
        {
            m_clsValidate.CheckRequired(clsPatDiagnosisQry, "clsPatDiagnosisQry");
            m_clsValidate.CheckRequired(clsListPatDiagnosis, "clsListPatDiagnosis");
            return m_clsDAO.GetPatDiagnosis(clsPatDiagnosisQry, false, ref clsListPatDiagnosis);
        }
    }
}
