using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class ExamBillItemsRules
    {
        /// <summary>
        /// 新增检查计费项目，检查号必填
        /// </summary>
        public int InsertExamBillItems(IHDExamBillItems clsExamBillItems)
        {
            m_clsValidate.CheckRequired(clsExamBillItems, "clsExamBillItems");
            m_clsValidate.CheckRequired(clsExamBillItems.strExamNo, "clsExamBillItems.strExamNo");
            return m_clsDAO.InsertExamBillItems(clsExamBillItems);
        }
    }
}
