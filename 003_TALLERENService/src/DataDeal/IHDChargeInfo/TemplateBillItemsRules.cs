/*
 * Checks template bill item arguments before TemplateBillItemsDAO inserts or deletes them, and
 * returns the DAO's result unchanged. Insert and delete have no checks in common, and the class
 * holds no state of its own.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// TemplateBillItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class TemplateBillItemsRules : RulesBase<TemplateBillItemsDAO, TemplateBillItemsValidate>
    {
        public TemplateBillItemsRules(TemplateBillItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 写入模板单项目：单号、项目代码必填
        /// </summary>
        public int InsertTemplateBillDetail(IHDTemplateBillItems clsTemplateBillItem)
        {
            // The object is checked first, then its template id and item code. Item number, class,
            // name, spec, units, performer and amount go to the insert unchecked.
            m_clsValidate.CheckRequired(clsTemplateBillItem, "clsTemplateBillItem");
            m_clsValidate.CheckRequired(clsTemplateBillItem.strTemplateBillId, "clsTemplateBillItem.strTemplateBillId");
            m_clsValidate.CheckRequired(clsTemplateBillItem.strItemCode, "clsTemplateBillItem.strItemCode");
            return m_clsDAO.InsertTemplateBillDetail(clsTemplateBillItem);
        }

        /// <summary>
        /// 删除模板单项目，单号必填
        /// </summary>
        public int DeteleTemplateBillItems(string strTemplateBillID)
        {
            // Only the id is checked. An id that has no items still reaches the delete, which then
            // removes nothing.
            m_clsValidate.CheckRequired(strTemplateBillID, "strTemplateBillID");
            return m_clsDAO.DeteleTemplateBillItems(strTemplateBillID);
        }
    }
}
