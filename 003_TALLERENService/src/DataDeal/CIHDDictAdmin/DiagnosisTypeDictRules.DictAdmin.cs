using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DiagnosisTypeDictRules
    {
        /// <summary>
        /// 诊断类别字典
        /// </summary>
        public int GetDiagnosisTypeList(ref IHDDiagnosisTypeList clsListDiagnosisType)
        {
            m_clsValidate.CheckRequired(clsListDiagnosisType, "clsListDiagnosisType");
            return m_clsDAO.GetDiagnosisTypeList(ref clsListDiagnosisType);
        }
    }
}
