/*
 * Business-rule layer for sheet items. Each method runs CheckRequired on its key and on the target
 * list, then calls the LabSheetItemsDAO method of the same name with the list by ref and returns
 * the DAO's count. The list is checked as well as the key, so a list instance is expected from the
 * caller.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabSheetItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LabSheetItemsRules : RulesBase<LabSheetItemsDAO, LabSheetItemsValidate>
    {
        public LabSheetItemsRules(LabSheetItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 指标集的项目：指标集ID、列表必填
        /// </summary>
        public int GetLabSheetItem(string strSheetID, ref IHDLabSheetItemList clsListLabSheetItem)
        {
            m_clsValidate.CheckRequired(strSheetID, "strSheetID");
            m_clsValidate.CheckRequired(clsListLabSheetItem, "clsListLabSheetItem");
            return m_clsDAO.GetLabSheetItem(strSheetID, ref clsListLabSheetItem);
        }

        /// <summary>
        /// 某归类下的指标集项目：归类名、列表必填
        /// </summary>
        public int GetLabSheetItemByClassName(string strClassName, ref IHDLabSheetItemList clsListLabSheetItem)
        {
            // The class name is checked here; the sheet ID is checked in the method above.
            m_clsValidate.CheckRequired(strClassName, "strClassName");
            m_clsValidate.CheckRequired(clsListLabSheetItem, "clsListLabSheetItem");
            return m_clsDAO.GetLabSheetItemByClassName(strClassName, ref clsListLabSheetItem);
        }
    }
}
