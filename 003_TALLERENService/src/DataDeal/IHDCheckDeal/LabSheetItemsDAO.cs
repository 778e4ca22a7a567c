/*
 * Reads the items of lab sheets, either for one sheet id or for every sheet whose master row has a
 * given class_name. Both queries map rows through ReadLabSheetItem into an IHDLabSheetItemList
 * using Fill.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabSheetItemsDAO：数据访问
    /// </summary>
    public class LabSheetItemsDAO : DAOBase
    {
        public LabSheetItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// Maps only item number, name and code; other columns from the * selects are dropped.
        /// </summary>
        private static IHDLabSheetItem ReadLabSheetItem(IDictionary clsRow)
        {
            return new IHDLabSheetItem
            {
                nLabItemNo = ReadInt(clsRow, "lab_item_no"),
                strLabItemName = ReadString(clsRow, "lab_item_name"),
                strLabItemCode = ReadString(clsRow, "lab_item_code")
            };
        }

        /// <summary>
        /// 指标集的项目，按项目序号
        /// </summary>
        public int GetLabSheetItem(string strSheetID, ref IHDLabSheetItemList clsList)
        {
            // Items come back in lab_item_no order within the one sheet.
            return Fill(clsList, Sql("SELECT * FROM lab_sheet_items WHERE lab_sheet_id = :sheet_id ORDER BY lab_item_no")
                .SetParam("sheet_id", strSheetID), ReadLabSheetItem);
        }

        /// <summary>
        /// 某归类（lab_sheet_master.class_name）下各指标集的项目
        /// </summary>
        public int GetLabSheetItemByClassName(string strClassName, ref IHDLabSheetItemList clsList)
        {
            // The inner join drops items whose sheet has no lab_sheet_master row. Ordering by
            // sheet id and then item number keeps each sheet's items together and in sequence.
            return Fill(clsList, Sql("SELECT i.* FROM lab_sheet_items i JOIN lab_sheet_master m ON m.lab_sheet_id = i.lab_sheet_id"
                + " WHERE m.class_name = :class_name ORDER BY i.lab_sheet_id, i.lab_item_no").SetParam("class_name", strClassName), ReadLabSheetItem);
        }
    }
}
