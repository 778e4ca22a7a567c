/*
 * Checks arguments for diagnostic-category insert, delete and lookup, then hands them unchanged to
 * DiagnosticCategoryDAO and returns its result. The DAO and the validator come from RulesBase.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagnosticCategoryRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DiagnosticCategoryRules : RulesBase<DiagnosticCategoryDAO, DiagnosticCategoryValidate>
    {
        public DiagnosticCategoryRules(DiagnosticCategoryDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 插入诊断分类，病人ID、就诊ID必填
        /// </summary>
        public int InsertDiagnosisCategory(IHDDiagnosisCategory clsDiagnosisCategory)
        {
            m_clsValidate.CheckRequired(clsDiagnosisCategory, "clsDiagnosisCategory");
            m_clsValidate.CheckRequired(clsDiagnosisCategory.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsDiagnosisCategory.nVisitID, "nVisitID");
            return m_clsDAO.InsertDiagnosisCategory(clsDiagnosisCategory);
        }

        /// <summary>
        /// 删除诊断分类（病人、就诊，给了诊断类别与序号时只删那一条），病人ID、就诊ID必填
        /// </summary>
        public int DeleteDiagnosisCategory(IHDDiagnosisCategory clsDiagnosisCategory)
        {
            m_clsValidate.CheckRequired(clsDiagnosisCategory, "clsDiagnosisCategory");
            m_clsValidate.CheckRequired(clsDiagnosisCategory.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsDiagnosisCategory.nVisitID, "nVisitID");
            // The DAO narrows this delete by diagnosis_code when that field is set, as well as by
            // type and number. Leaving all three null removes every category of the patient visit.
            return m_clsDAO.DeleteDiagnosisCategory(clsDiagnosisCategory);
        }

        /// <summary>
        /// 一次就诊的诊断分类，病人ID必填
        /// </summary>
        public int GetDiagnosticcategory(string strPatID, int nVisitID, ref IHDDiagnosisCategoryList clsListDiagnosticCategory)
        {
            // nVisitID is an int and is not checked. The list is checked because it is passed on
            // by ref for the DAO to fill.
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            m_clsValidate.CheckRequired(clsListDiagnosticCategory, "clslistDiagnosticCategory");
            return m_clsDAO.GetDiagnosticcategory(strPatID, nVisitID, ref clsListDiagnosticCategory);
        }
    }
}
