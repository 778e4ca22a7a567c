using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    public partial class LabTestTemplateItemsDAO
    {
        /// <summary>
        /// 删除模板的全部明细
        /// </summary>
        public int DeleteLabTestTemplateItem(long lLabTestTemplateID)
        {
            return Execute(Sql("DELETE FROM lab_test_template_items WHERE lab_test_template_id = :id").P("id", lLabTestTemplateID));
        }

        /// <summary>
        /// 模板明细，按项目序号
        /// </summary>
        public int GetLabTestTemplateItemList(long lLabTestTemplateID, ref IHDLabTestTemplateItemList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM lab_test_template_items WHERE lab_test_template_id = :id ORDER BY lab_test_item_no")
                .P("id", lLabTestTemplateID), r => new IHDLabTestTemplateItem
                {
                    lLabTestTemplateID = L(r, "lab_test_template_id"),
                    nLabTestItemNo = N(r, "lab_test_item_no"),
                    strLabTestItemCode = S(r, "lab_test_item_code"),
                    strLabTestItemName = S(r, "lab_test_item_name"),
                    eChargeItemClass = E<IHDEnumChargeItemClass>(r, "charge_item_class"),
                    strChargeItemCode = S(r, "charge_item_code")
                });
        }

        /// <summary>
        /// 插入模板明细
        /// </summary>
        public int InsertLabTestTemplateItem(IHDLabTestTemplateItem c)
        {
            return Execute(Sql("INSERT INTO lab_test_template_items (lab_test_template_id, lab_test_item_no, lab_test_item_code, lab_test_item_name, charge_item_class, charge_item_code)"
                + " VALUES (:id, :item_no, :item_code, :item_name, :charge_item_class, :charge_item_code)")
                .P("id", c.lLabTestTemplateID).P("item_no", c.nLabTestItemNo).P("item_code", c.strLabTestItemCode)
                .P("item_name", c.strLabTestItemName).P("charge_item_class", c.eChargeItemClass).P("charge_item_code", c.strChargeItemCode));
        }
    }
}
