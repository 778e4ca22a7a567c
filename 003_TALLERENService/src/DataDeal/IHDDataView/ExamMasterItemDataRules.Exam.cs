using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    public partial class ExamMasterItemDataRules
    {
        /// <summary>
        /// 检查项目数据，返回查到的行数
        /// </summary>
        public int GetExamMasterItemDataList(IHDExamMasterItemDataQry clsQry, ref IHDExamMasterItemDataList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsExamMasterItemDataQry");
            return m_clsDAO.GetExamMasterItemDataList(clsQry, clsList);
        }
    }
}
