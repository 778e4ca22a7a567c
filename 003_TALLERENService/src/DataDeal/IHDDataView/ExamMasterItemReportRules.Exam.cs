using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    public partial class ExamMasterItemReportRules
    {
        /// <summary>
        /// 检查报告，检查号必填
        /// </summary>
        public int GetExamMasterItemReportList(IHDExamMasterItemReportQry clsQry, string strReportFlagValue, ref IHDExamMasterItemReportList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsExamMasterItemReportQry");
            m_clsValidate.CheckRequired(clsQry.strExamNo, "clsExamMasterItemReportQry.strExamNo");
            return m_clsDAO.GetExamMasterItemReportList(clsQry, strReportFlagValue, clsList);
        }
    }
}
