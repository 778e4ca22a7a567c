/*
 * Reads, inserts and deletes the item rows of a lab-test order template in
 * lab_test_template_items, all keyed by lab_test_template_id, with every value bound as a named
 * parameter. Delete removes all items of one template in a single statement, so rewriting a
 * template's items can be done as one delete followed by one insert per item.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestTemplateItemsDAO：数据访问
    /// </summary>
    public class LabTestTemplateItemsDAO : DAOBase
    {
        public LabTestTemplateItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 删除模板的全部明细
        /// </summary>
        public int DeleteLabTestTemplateItem(long lLabTestTemplateID)
        {
            // Matches on the template ID alone, so every item row of that template is removed, not
            // a single item.
            return Execute(Sql("DELETE FROM lab_test_template_items WHERE lab_test_template_id = :id").SetParam("id", lLabTestTemplateID));
        }

        /// <summary>
        /// 模板明细，按项目序号
        /// </summary>
        public int GetLabTestTemplateItemList(long lLabTestTemplateID, ref IHDLabTestTemplateItemList clsList)
        {
            // Rows come back in lab_test_item_no order, so the list follows the item sequence
            // within the template; each row is mapped field by field, with charge_item_class read
            // back into IHDEnumChargeItemClass.
            return Fill(clsList, Sql("SELECT * FROM lab_test_template_items WHERE lab_test_template_id = :id ORDER BY lab_test_item_no")
                .SetParam("id", lLabTestTemplateID), clsRow => new IHDLabTestTemplateItem
                {
                    lLabTestTemplateID = ReadLong(clsRow, "lab_test_template_id"),
                    nLabTestItemNo = ReadInt(clsRow, "lab_test_item_no"),
                    strLabTestItemCode = ReadString(clsRow, "lab_test_item_code"),
                    strLabTestItemName = ReadString(clsRow, "lab_test_item_name"),
                    eChargeItemClass = ReadEnum<IHDEnumChargeItemClass>(clsRow, "charge_item_class"),
                    strChargeItemCode = ReadString(clsRow, "charge_item_code")
                });
        }

        /// <summary>
        /// 插入模板明细
        /// </summary>
        public int InsertLabTestTemplateItem(IHDLabTestTemplateItem clsLabTestTemplateItem)
        {
            // The six named parameters match the six columns one to one; eChargeItemClass is bound
            // as the enum value, the counterpart of the ReadEnum used when reading.
            return Execute(Sql("INSERT INTO lab_test_template_items (lab_test_template_id, lab_test_item_no, lab_test_item_code, lab_test_item_name, charge_item_class, charge_item_code)"
                + " VALUES (:id, :item_no, :item_code, :item_name, :charge_item_class, :charge_item_code)")
                .SetParam("id", clsLabTestTemplateItem.lLabTestTemplateID).SetParam("item_no", clsLabTestTemplateItem.nLabTestItemNo).SetParam("item_code", clsLabTestTemplateItem.strLabTestItemCode)
                .SetParam("item_name", clsLabTestTemplateItem.strLabTestItemName).SetParam("charge_item_class", clsLabTestTemplateItem.eChargeItemClass).SetParam("charge_item_code", clsLabTestTemplateItem.strChargeItemCode));
        }
    }
}
