using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class ExamTemplateItemsDAO
    {
        /// <summary>
        /// 设定模板项目各列的参数
        /// </summary>
        private static ISQLQuery Bind(ISQLQuery q, IHDExamTemplateItem i)
        {
            return q.P("exam_template_id", i.lExamTemplateID).P("exam_item_no", i.nExamItemNo).P("exam_item_code", i.strExamItemCode)
                .P("exam_item_name", i.strExamItemName).P("exam_subclass_name", i.strExamSubclassName);
        }

        /// <summary>
        /// 模板的项目，按项目序号排序
        /// </summary>
        public int GetExamTemplateItemList(long lExamTemplateID, IHDExamTemplateItemList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM exam_template_items WHERE exam_template_id = :id ORDER BY exam_item_no").P("id", lExamTemplateID), r => new IHDExamTemplateItem
            {
                lExamTemplateID = L(r, "exam_template_id"),
                nExamItemNo = N(r, "exam_item_no"),
                strExamItemCode = S(r, "exam_item_code"),
                strExamItemName = S(r, "exam_item_name"),
                strExamSubclassName = S(r, "exam_subclass_name")
            });
        }

        /// <summary>
        /// 新增模板项目
        /// </summary>
        public int InsertExamTemplateItem(IHDExamTemplateItem clsItem)
        {
            return Execute(Bind(Sql("INSERT INTO exam_template_items (exam_template_id, exam_item_no, exam_item_code, exam_item_name, exam_subclass_name)"
                + " VALUES (:exam_template_id, :exam_item_no, :exam_item_code, :exam_item_name, :exam_subclass_name)"), clsItem));
        }

        /// <summary>
        /// 模板项目已有（模板号、项目序号）则改写，否则新增
        /// </summary>
        public int MergeExamTemplateItem(IHDExamTemplateItem clsItem)
        {
            int n = Execute(Bind(Sql("UPDATE exam_template_items SET exam_item_code = :exam_item_code, exam_item_name = :exam_item_name,"
                + " exam_subclass_name = :exam_subclass_name WHERE exam_template_id = :exam_template_id AND exam_item_no = :exam_item_no"), clsItem));
            return n > 0 ? n : InsertExamTemplateItem(clsItem);
        }

        /// <summary>
        /// 删除模板的全部项目
        /// </summary>
        public int DeleteExamTemplateItem(long lExamTemplateID)
        {
            return Execute(Sql("DELETE FROM exam_template_items WHERE exam_template_id = :id").P("id", lExamTemplateID));
        }
    }
}
