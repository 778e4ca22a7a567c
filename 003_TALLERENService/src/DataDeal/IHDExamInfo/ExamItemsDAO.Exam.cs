using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class ExamItemsDAO
    {
        /// <summary>
        /// 新增检查项目
        /// </summary>
        public int InsertPatExamItem(IHDPatExamItem clsItem)
        {
            return Execute(Sql("INSERT INTO exam_items (exam_no, exam_sub_class, exam_item_no, exam_item, exam_item_code, costs)"
                + " VALUES (:exam_no, :exam_sub_class, :exam_item_no, :exam_item, :exam_item_code, :costs)")
                .P("exam_no", clsItem.strExamNo).P("exam_sub_class", clsItem.strExamSubClass).P("exam_item_no", clsItem.nExamItemNo)
                .P("exam_item", clsItem.strExamItem).P("exam_item_code", clsItem.strExamItemCode).P("costs", clsItem.dCosts));
        }
    }
}
