using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    public partial class ExamMasterItemsRules
    {
        /// <summary>
        /// 检查项目明细，返回查到的行数
        /// </summary>
        public int GetExamMasterItemList(IHDExamMasterItemQry clsQry, ref IHDExamMasterItemsList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsExamMasterItemQry");
            return m_clsDAO.GetExamMasterItemList(clsQry, clsList);
        }
    }
}
