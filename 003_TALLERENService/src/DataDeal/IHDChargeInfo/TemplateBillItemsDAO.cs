/*
 * Inserts and deletes rows of template_bill_items, which are keyed by template_bill_id, the same
 * column TemplateBillMasterDAO uses. Each method builds a parameterised statement with Sql and
 * SetParam and returns Execute's result.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// TemplateBillItemsDAO：数据访问
    /// </summary>
    public class TemplateBillItemsDAO : DAOBase
    {
        public TemplateBillItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 写入模板单项目
        /// </summary>
        public int InsertTemplateBillDetail(IHDTemplateBillItems clsTemplateBillItems)
        {
            // The placeholder :id binds template_bill_id, and amount is bound from nAmount. The
            // column list, the placeholders and the SetParam calls must change together.
            return Execute(Sql("INSERT INTO template_bill_items (template_bill_id, item_no, item_class, item_code, item_name, item_spec, units,"
                + " perform_by, amount) VALUES (:id, :item_no, :item_class, :item_code, :item_name, :item_spec, :units, :perform_by, :amount)")
                .SetParam("id", clsTemplateBillItems.strTemplateBillId).SetParam("item_no", clsTemplateBillItems.nItemNo).SetParam("item_class", clsTemplateBillItems.strItemClass).SetParam("item_code", clsTemplateBillItems.strItemCode)
                .SetParam("item_name", clsTemplateBillItems.strItemName).SetParam("item_spec", clsTemplateBillItems.strItemSpec).SetParam("units", clsTemplateBillItems.strUnits).SetParam("perform_by", clsTemplateBillItems.strPerformBy).SetParam("amount", clsTemplateBillItems.nAmount));
        }

        /// <summary>
        /// 删除模板单的全部项目
        /// </summary>
        public int DeteleTemplateBillItems(string strTemplateBillID)
        {
            // Removes every item row under the id in one statement. The template_bill_master row
            // for that id is left in place.
            return Execute(Sql("DELETE FROM template_bill_items WHERE template_bill_id = :id").SetParam("id", strTemplateBillID));
        }
    }
}
