using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    public partial class LabSheetItemsRules
    {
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
            m_clsValidate.CheckRequired(strClassName, "strClassName");
            m_clsValidate.CheckRequired(clsListLabSheetItem, "clsListLabSheetItem");
            return m_clsDAO.GetLabSheetItemByClassName(strClassName, ref clsListLabSheetItem);
        }
    }
}
