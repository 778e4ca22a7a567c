using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class IHDExamBillItemsListDAO
    {
        private const string CHARGES = " FROM clinic_vs_charge c LEFT JOIN price_list p ON p.item_class = chr(c.charge_item_class) AND p.item_code = c.charge_item_code"
            + " AND p.item_spec = c.charge_item_spec AND p.start_date <= LOCALTIMESTAMP AND (p.stop_date IS NULL OR p.stop_date > LOCALTIMESTAMP)"
            + " WHERE c.clinic_item_class = ascii('D') AND c.clinic_item_code = :item_code";

        /// <summary>
        /// 检查项目对照的收费项目，费用为现行单价
        /// </summary>
        public int SearchPatExamBillItemsByItemCode(string strExamItemCode, IHDExamBillItemsList clsList)
        {
            return Fill(clsList, Sql("SELECT c.charge_item_no, chr(c.charge_item_class) AS item_class, c.charge_item_code, c.charge_item_spec, c.units, c.amount,"
                + " p.item_name, p.price" + CHARGES + " ORDER BY c.charge_item_no").P("item_code", strExamItemCode), r => new IHDExamBillItems
                {
                    nChargeItemNo = N(r, "charge_item_no"),
                    chItemClass = C(r, "item_class"),
                    strItemCode = S(r, "charge_item_code"),
                    strItemSpec = S(r, "charge_item_spec"),
                    strUnits = S(r, "units"),
                    dAmount = D(r, "amount"),
                    strItemName = S(r, "item_name"),
                    dCosts = D(r, "price")
                });
        }

        /// <summary>
        /// 检查项目的费用（对照收费项目的现行单价乘数量之和），返回对照的收费项目数
        /// </summary>
        public int GetExamBillItemsCostsByItemCode(string strExamItemCode, ref double? dCosts)
        {
            IDictionary r = Select(Sql("SELECT COUNT(*) AS n, SUM(p.price * c.amount) AS costs" + CHARGES).P("item_code", strExamItemCode))[0];
            dCosts = D(r, "costs");
            return N(r, "n").Value;
        }
    }
}
