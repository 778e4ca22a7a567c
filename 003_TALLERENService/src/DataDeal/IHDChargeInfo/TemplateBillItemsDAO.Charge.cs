using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    public partial class TemplateBillItemsDAO
    {
        /// <summary>
        /// 写入模板单项目
        /// </summary>
        public int InsertTemplateBillDetail(IHDTemplateBillItems c)
        {
            return Execute(Sql("INSERT INTO template_bill_items (template_bill_id, item_no, item_class, item_code, item_name, item_spec, units,"
                + " perform_by, amount) VALUES (:id, :item_no, :item_class, :item_code, :item_name, :item_spec, :units, :perform_by, :amount)")
                .P("id", c.strTemplateBillId).P("item_no", c.nItemNo).P("item_class", c.strItemClass).P("item_code", c.strItemCode)
                .P("item_name", c.strItemName).P("item_spec", c.strItemSpec).P("units", c.strUnits).P("perform_by", c.strPerformBy).P("amount", c.nAmount));
        }

        /// <summary>
        /// 删除模板单的全部项目
        /// </summary>
        public int DeteleTemplateBillItems(string strTemplateBillID)
        {
            return Execute(Sql("DELETE FROM template_bill_items WHERE template_bill_id = :id").P("id", strTemplateBillID));
        }
    }
}
