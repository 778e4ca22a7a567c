/*
 * Guards the three write operations on patient diagnoses. Each method first runs CheckRequired on
 * the entity and its key fields, then passes the same object to the matching DiagnosisDAO method
 * and returns that method's result. The DAO and the validator come from RulesBase through the
 * constructor, and this class keeps no other state.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagnosisRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DiagnosisRules : RulesBase<DiagnosisDAO, DiagnosisValidate>
    {
        public DiagnosisRules(DiagnosisDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 插入病人诊断，病人ID、就诊ID必填
        /// </summary>
        public int InsertPatDiagnosis(IHDPatDiagnosis clsPatDiagnosis)
        {
            m_clsValidate.CheckRequired(clsPatDiagnosis, "clsPatDiagnosis");
            m_clsValidate.CheckRequired(clsPatDiagnosis.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatDiagnosis.nVisitID, "nVisitID");
            return m_clsDAO.InsertPatDiagnosis(clsPatDiagnosis);
        }

        /// <summary>
        /// 按病人、就诊、诊断类别、序号更新诊断，这四项必填
        /// </summary>
        public int UpdatePatDiagnosis(IHDPatDiagnosis clsPatDiagnosis)
        {
            m_clsValidate.CheckRequired(clsPatDiagnosis, "clsPatDiagnosis");
            m_clsValidate.CheckRequired(clsPatDiagnosis.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatDiagnosis.nVisitID, "nVisitID");
            // Update also needs the diagnosis type and number because, together with patient and
            // visit, they pick out the single row to change. Insert and delete check only patient
            // and visit.
            m_clsValidate.CheckRequired(clsPatDiagnosis.eDiagnosisType, "eDiagnosisType");
            m_clsValidate.CheckRequired(clsPatDiagnosis.nDiagNo, "nDiagNo");
            return m_clsDAO.UpdatePatDiagnosis(clsPatDiagnosis);
        }

        /// <summary>
        /// 删除病人就诊的诊断（给了类别、序号时只删那些），病人ID、就诊ID必填
        /// </summary>
        public int DeletePatDiagnosis(IHDPatDiagnosis clsPatDiagnosis)
        {
            m_clsValidate.CheckRequired(clsPatDiagnosis, "clsPatDiagnosis");
            m_clsValidate.CheckRequired(clsPatDiagnosis.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatDiagnosis.nVisitID, "nVisitID");
            return m_clsDAO.DeletePatDiagnosis(clsPatDiagnosis);
        }
    }
}
