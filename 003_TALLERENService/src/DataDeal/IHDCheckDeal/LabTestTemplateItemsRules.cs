/*
 * Checks the arguments of template-item calls and passes them to LabTestTemplateItemsDAO,
 * returning its count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestTemplateItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LabTestTemplateItemsRules : RulesBase<LabTestTemplateItemsDAO, LabTestTemplateItemsValidate>
    {
        public LabTestTemplateItemsRules(LabTestTemplateItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 删除模板的全部明细
        /// </summary>
        public int DeleteLabTestTemplateItem(long lLabTestTemplateID)
        {
            // No check here: the ID is a long, and every item of that template is deleted.
            return m_clsDAO.DeleteLabTestTemplateItem(lLabTestTemplateID);
        }

        /// <summary>
        /// 模板明细：列表必填
        /// </summary>
        public int GetLabTestTemplateItemList(long lLabTestTemplateID, ref IHDLabTestTemplateItemList clsListLabTestTemplateItem)
        {
            // Only the list is checked; the template ID goes to the DAO as given.
            m_clsValidate.CheckRequired(clsListLabTestTemplateItem, "clsListLabTestTemplateItem");
            return m_clsDAO.GetLabTestTemplateItemList(lLabTestTemplateID, ref clsListLabTestTemplateItem);
        }

        /// <summary>
        /// 插入模板明细：明细、模板ID必填
        /// </summary>
        public int InsertLabTestTemplateItem(IHDLabTestTemplateItem clsLabTestTemplateItem)
        {
            // The item is checked before its lLabTestTemplateID is read for the second check.
            m_clsValidate.CheckRequired(clsLabTestTemplateItem, "clsLabTestTemplateItem");
            m_clsValidate.CheckRequired(clsLabTestTemplateItem.lLabTestTemplateID, "clsLabTestTemplateItem.lLabTestTemplateID");
            return m_clsDAO.InsertLabTestTemplateItem(clsLabTestTemplateItem);
        }
    }
}
