/*
 * Reads and writes the items of an exam template, keyed by template ID plus item number. Listing,
 * inserting and deleting work directly on the table. Merge tries an UPDATE on that key and falls
 * back to Insert when no row matched. Bind feeds the same five named parameters to Insert and to
 * Merge's UPDATE.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamTemplateItemsDAO：数据访问
    /// </summary>
    public class ExamTemplateItemsDAO : DAOBase
    {
        public ExamTemplateItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 设定模板项目各列的参数
        /// </summary>
        private static ISQLQuery Bind(ISQLQuery clsQuery, IHDExamTemplateItem clsExamTemplateItem)
        {
            // Binds all five columns: Merge's UPDATE uses the two key names in its WHERE clause
            // and the other three in SET.
            return clsQuery.SetParam("exam_template_id", clsExamTemplateItem.lExamTemplateID).SetParam("exam_item_no", clsExamTemplateItem.nExamItemNo).SetParam("exam_item_code", clsExamTemplateItem.strExamItemCode)
                .SetParam("exam_item_name", clsExamTemplateItem.strExamItemName).SetParam("exam_subclass_name", clsExamTemplateItem.strExamSubclassName);
        }

        /// <summary>
        /// 模板的项目，按项目序号排序
        /// </summary>
        public int GetExamTemplateItemList(long lExamTemplateID, IHDExamTemplateItemList clsList)
        {
            // Rows come back sorted by exam_item_no and are mapped onto new IHDExamTemplateItem
            // objects, which Fill puts into the caller's list. The parameter here is named id and
            // is set directly rather than through Bind.
            return Fill(clsList, Sql("SELECT * FROM exam_template_items WHERE exam_template_id = :id ORDER BY exam_item_no").SetParam("id", lExamTemplateID), clsRow => new IHDExamTemplateItem
            {
                lExamTemplateID = ReadLong(clsRow, "exam_template_id"),
                nExamItemNo = ReadInt(clsRow, "exam_item_no"),
                strExamItemCode = ReadString(clsRow, "exam_item_code"),
                strExamItemName = ReadString(clsRow, "exam_item_name"),
                strExamSubclassName = ReadString(clsRow, "exam_subclass_name")
            });
        }

        /// <summary>
        /// 新增模板项目
        /// </summary>
        public int InsertExamTemplateItem(IHDExamTemplateItem clsItem)
        {
            // Writes a new row without checking whether one exists, so a second insert for the
            // same template and item number adds another row unless the table forbids it.
            return Execute(Bind(Sql("INSERT INTO exam_template_items (exam_template_id, exam_item_no, exam_item_code, exam_item_name, exam_subclass_name)"
                + " VALUES (:exam_template_id, :exam_item_no, :exam_item_code, :exam_item_name, :exam_subclass_name)"), clsItem));
        }

        /// <summary>
        /// 模板项目已有（模板号、项目序号）则改写，否则新增
        /// </summary>
        public int MergeExamTemplateItem(IHDExamTemplateItem clsItem)
        {
            // Only the code, name and subclass name change; the template ID and item number pick
            // the row.
            int nCount = Execute(Bind(Sql("UPDATE exam_template_items SET exam_item_code = :exam_item_code, exam_item_name = :exam_item_name,"
                + " exam_subclass_name = :exam_subclass_name WHERE exam_template_id = :exam_template_id AND exam_item_no = :exam_item_no"), clsItem));
            // Take template 7, item 2 as an example. If that row exists, the UPDATE reports 1 and
            // 1 is returned without an insert. If it does not, the UPDATE reports 0 and the item
            // is inserted instead, and the insert's result is returned.
            return nCount > 0 ? nCount : InsertExamTemplateItem(clsItem);
        }

        /// <summary>
        /// 删除模板的全部项目
        /// </summary>
        public int DeleteExamTemplateItem(long lExamTemplateID)
        {
            // Removes every item of the template in one statement; a template with no items is
            // left unchanged.
            return Execute(Sql("DELETE FROM exam_template_items WHERE exam_template_id = :id").SetParam("id", lExamTemplateID));
        }
    }
}
