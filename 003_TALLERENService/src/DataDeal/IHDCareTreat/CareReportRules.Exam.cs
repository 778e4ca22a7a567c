using TALLEREN.DataModel;

namespace DataDeal.IHDCareTreat
{
    public partial class CareReportRules
    {
        /// <summary>
        /// 诊断回访报告，病人ID必填
        /// </summary>
        public int SearchCareReport(IHDCareReportQry clsQry, ref IHDCareReportList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsCareReportQry");
            m_clsValidate.CheckRequired(clsQry.strPatientID, "clsCareReportQry.strPatientID");
            return m_clsDAO.SearchCareReport(clsQry, clsList);
        }
    }
}
