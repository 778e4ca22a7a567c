/*
 * Inserts one exam item row into exam_items from an IHDPatExamItem and returns Execute's result.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamItemsDAO：数据访问
    /// </summary>
    public class ExamItemsDAO : DAOBase
    {
        public ExamItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 新增检查项目
        /// </summary>
        public int InsertPatExamItem(IHDPatExamItem clsItem)
        {
            // The six placeholders share their column names. Nothing is checked here;
            // ExamItemsRules checks the item and its exam number before calling this.
            return Execute(Sql("INSERT INTO exam_items (exam_no, exam_sub_class, exam_item_no, exam_item, exam_item_code, costs)"
                + " VALUES (:exam_no, :exam_sub_class, :exam_item_no, :exam_item, :exam_item_code, :costs)")
                .SetParam("exam_no", clsItem.strExamNo).SetParam("exam_sub_class", clsItem.strExamSubClass).SetParam("exam_item_no", clsItem.nExamItemNo)
                .SetParam("exam_item", clsItem.strExamItem).SetParam("exam_item_code", clsItem.strExamItemCode).SetParam("costs", clsItem.dCosts));
        }
    }
}
