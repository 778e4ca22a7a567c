/*
 * Checks arguments for the two report-item lookups, then passes them to LabReportItemDictDAO and
 * returns its result unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabReportItemDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LabReportItemDictRules : RulesBase<LabReportItemDictDAO, LabReportItemDictValidate>
    {
        public LabReportItemDictRules(LabReportItemDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 报告项目的参考信息：项目编码必填
        /// </summary>
        public int GetLabReportItemInfo(string strItemCode, ref IHDLabReportItem clsLabReportItem)
        {
            // Only the code is checked; clsLabReportItem may be null going in and is set only when
            // a row matches.
            m_clsValidate.CheckRequired(strItemCode, "strItemCode");
            return m_clsDAO.GetLabReportItemInfo(strItemCode, ref clsLabReportItem);
        }

        /// <summary>
        /// 全部报告项目：列表必填
        /// </summary>
        public int GetReportItemList(ref IHDLabReportItemList listLabReportItem)
        {
            // The list is checked before the DAO fills it; there are no other arguments.
            m_clsValidate.CheckRequired(listLabReportItem, "listLabReportItem");
            return m_clsDAO.GetReportItemList(ref listLabReportItem);
        }
    }
}
