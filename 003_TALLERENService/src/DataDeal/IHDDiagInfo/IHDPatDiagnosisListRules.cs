/*
 * Validates diagnosis queries and routes them to IHDPatDiagnosisListDAO. The in-hospital and
 * borrowed-record methods share one DAO method and differ only in the bIn flag, while the plain
 * patient query and the comparison list have DAO methods of their own.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// IHDPatDiagnosisListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDPatDiagnosisListRules : RulesBase<IHDPatDiagnosisListDAO, IHDPatDiagnosisListValidate>
    {
        public IHDPatDiagnosisListRules(IHDPatDiagnosisListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由 DAOBase 形式的 DAO 建立
        /// </summary>
        public IHDPatDiagnosisListRules(DAOBase clsDAO) : base((IHDPatDiagnosisListDAO)clsDAO) { }

        /// <summary>
        /// 在院病人的诊断
        /// </summary>
        public int GetInHospitalPatDiagnosis(IHDPatDiagnosisQry clsPatDiagnosisQry, ref IHDPatDiagnosisList clsListPatDiagnosis)
        {
            // Only the query object and the list are checked. A query with every filter null
            // therefore returns the diagnoses of all patients in pats_in_hospital.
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

        /// <summary>
        /// 病人就诊的病理生理对照列表，病人ID必填
        /// </summary>
        public int GetPatDiagCompList(string strPatID, int nVisitID, ref IHDPatDiagCompList clsListPatDiagComp)
        {
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            m_clsValidate.CheckRequired(clsListPatDiagComp, "clsListPatDiagComp");
            return m_clsDAO.GetPatDiagCompList(strPatID, nVisitID, ref clsListPatDiagComp);
        }

        /// <summary>
        /// 病人诊断，病人ID必填
        /// </summary>
        public int GetPatDiagnosis(IHDPatDiagnosisQry clsQry, ref IHDPatDiagnosisList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsPatDiagnosisQry");
            // This overload requires the patient ID because its SQL has no ward or doctor scope;
            // without one, the query would cover every diagnosis row.
            m_clsValidate.CheckRequired(clsQry.strPatientID, "clsPatDiagnosisQry.strPatientID");
            m_clsValidate.CheckRequired(clsList, "lstPatDiagnosis");
            return m_clsDAO.GetPatDiagnosis(clsQry, ref clsList);
        }
    }
}
