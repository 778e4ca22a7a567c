/*
 * Finds the charge items mapped to an exam item and their current prices. Both queries share
 * CHARGES, the FROM and WHERE tail, so the list and the cost total always work on the same set of
 * mapped charge items.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDExamBillItemsListDAO：数据访问
    /// </summary>
    public class IHDExamBillItemsListDAO : DAOBase
    {
        public IHDExamBillItemsListDAO(ISession session) : base(session) { }

        /// <summary>
        /// Joins rows of clinic_vs_charge for the exam item to price_list on class, code and spec.
        /// Only a price whose start has passed and whose stop is unset or still ahead at query time
        /// is kept. The LEFT JOIN keeps a charge item with no current price, whose name and price
        /// then come back null. The class is held as a number, hence chr() against price_list and
        /// ascii('D') in the filter.
        /// </summary>
        private const string CHARGES = " FROM clinic_vs_charge c LEFT JOIN price_list p ON p.item_class = chr(c.charge_item_class) AND p.item_code = c.charge_item_code"
            + " AND p.item_spec = c.charge_item_spec AND p.start_date <= LOCALTIMESTAMP AND (p.stop_date IS NULL OR p.stop_date > LOCALTIMESTAMP)"
            + " WHERE c.clinic_item_class = ascii('D') AND c.clinic_item_code = :item_code";

        /// <summary>
        /// 检查项目对照的收费项目，费用为现行单价
        /// </summary>
        public int SearchPatExamBillItemsByItemCode(string strExamItemCode, IHDExamBillItemsList clsList)
        {
            // dCosts here is the unit price from price_list, not the price times the amount. Rows
            // come in charge_item_no order.
            return Fill(clsList, Sql("SELECT c.charge_item_no, chr(c.charge_item_class) AS item_class, c.charge_item_code, c.charge_item_spec, c.units, c.amount,"
                + " p.item_name, p.price" + CHARGES + " ORDER BY c.charge_item_no").SetParam("item_code", strExamItemCode), clsRow => new IHDExamBillItems
                {
                    nChargeItemNo = ReadInt(clsRow, "charge_item_no"),
                    chItemClass = ReadChar(clsRow, "item_class"),
                    strItemCode = ReadString(clsRow, "charge_item_code"),
                    strItemSpec = ReadString(clsRow, "charge_item_spec"),
                    strUnits = ReadString(clsRow, "units"),
                    dAmount = ReadDouble(clsRow, "amount"),
                    strItemName = ReadString(clsRow, "item_name"),
                    dCosts = ReadDouble(clsRow, "price")
                });
        }

        /// <summary>
        /// 检查项目的费用（对照收费项目的现行单价乘数量之和），返回对照的收费项目数
        /// </summary>
        public int GetExamBillItemsCostsByItemCode(string strExamItemCode, ref double? dCosts)
        {
            // An aggregate query without GROUP BY always yields exactly one row, so index 0 exists
            // even when nothing matches; COUNT is then 0 and SUM is NULL.
            IDictionary clsRow = Select(Sql("SELECT COUNT(*) AS n, SUM(p.price * c.amount) AS costs" + CHARGES).SetParam("item_code", strExamItemCode))[0];
            // SUM skips products whose price is NULL: amounts 2 and 3 at prices 10 and NULL give a
            // total of 20.
            dCosts = ReadDouble(clsRow, "costs");
            return ReadInt(clsRow, "n").Value;
        }
    }
}
