using System.Collections;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    public partial class LabReportItemDictDAO
    {
        private static IHDLabReportItem ReadLabReportItem(IDictionary r)
        {
            return new IHDLabReportItem
            {
                strItemCode = S(r, "item_code"),
                strItemName = S(r, "item_name"),
                strResultType = S(r, "result_type"),
                dLowerLimit = D(r, "lower_limit"),
                dUpperLimit = D(r, "upper_limit"),
                strUnits = S(r, "units"),
                strPrintContext = S(r, "print_context"),
                dMiniIncrement = D(r, "mini_increment"),
                strNotes = S(r, "notes"),
                strDefaultValue = S(r, "default_value")
            };
        }

        /// <summary>
        /// 报告项目的参考信息
        /// </summary>
        public int GetLabReportItemInfo(string strItemCode, ref IHDLabReportItem clsLabReportItem)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT * FROM lab_report_item_dict WHERE item_code = :item_code").P("item_code", strItemCode));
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
            return Fill(clsList, Sql("SELECT * FROM lab_report_item_dict ORDER BY item_code"), ReadLabReportItem);
        }
    }
}
