using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DiagCorrDictRules
    {
        /// <summary>
        /// 诊断符合字典
        /// </summary>
        public int GetDiagCorrList(ref IHDDiagCorrList clsListDiagCorr)
        {
            m_clsValidate.CheckRequired(clsListDiagCorr, "clsListDiagCorr");
            return m_clsDAO.GetDiagCorrList(ref clsListDiagCorr);
        }
    }
}
