/*
 * Reads lab_report_item_dict rows: either one item by code, or the whole table sorted by item
 * code. Both lookups map rows through the shared ReadLabReportItem. The single lookup replaces the
 * caller's object only when a row is found, and both return the number of rows read.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabReportItemDictDAO：数据访问
    /// </summary>
    public class LabReportItemDictDAO : DAOBase
    {
        public LabReportItemDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// This is the one row-to-object mapping for both queries, so a column added here applies
        /// to both. It reads ten columns and ignores the rest.
        /// </summary>
        private static IHDLabReportItem ReadLabReportItem(IDictionary clsRow)
        {
            return new IHDLabReportItem
            {
                strItemCode = ReadString(clsRow, "item_code"),
                strItemName = ReadString(clsRow, "item_name"),
                strResultType = ReadString(clsRow, "result_type"),
                dLowerLimit = ReadDouble(clsRow, "lower_limit"),
                dUpperLimit = ReadDouble(clsRow, "upper_limit"),
                strUnits = ReadString(clsRow, "units"),
                strPrintContext = ReadString(clsRow, "print_context"),
                dMiniIncrement = ReadDouble(clsRow, "mini_increment"),
                strNotes = ReadString(clsRow, "notes"),
                strDefaultValue = ReadString(clsRow, "default_value")
            };
        }

        /// <summary>
        /// 报告项目的参考信息
        /// </summary>
        public int GetLabReportItemInfo(string strItemCode, ref IHDLabReportItem clsLabReportItem)
        {
            // The query has no ORDER BY, so if a code has several rows, which one becomes
            // listRow[0] is not fixed. With no row, clsLabReportItem keeps whatever the caller
            // passed in.
            IList<IDictionary> listRow = Select(Sql("SELECT * FROM lab_report_item_dict WHERE item_code = :item_code").SetParam("item_code", strItemCode));
            if (listRow.Count > 0)
            {
                clsLabReportItem = ReadLabReportItem(listRow[0]);
            }
            return listRow.Count;
        }

        /// <summary>
        /// 全部报告项目，按项目编码
        /// </summary>
        public int GetReportItemList(ref IHDLabReportItemList clsList)
        {
            // ReadLabReportItem is passed as the mapper, so each row becomes one IHDLabReportItem.
            return Fill(clsList, Sql("SELECT * FROM lab_report_item_dict ORDER BY item_code"), ReadLabReportItem);
        }
    }
}
