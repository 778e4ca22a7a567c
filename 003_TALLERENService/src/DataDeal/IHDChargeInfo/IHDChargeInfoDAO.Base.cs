using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    public partial class IHDChargeInfoDAO
    {
        /// <summary>
        /// 价表中有当前价格的项目的类型
        /// </summary>
        public const int PRICED_ITEM_TYPE = 9;

        /// <summary>
        /// 按费别算收费项目的当前价格：基本价取价表，应收价为基本价乘费别的收费系数；
        /// 价表中查到项目时项目类型为 PRICED_ITEM_TYPE
        /// </summary>
        public int CalcChargePrice(string strChargeType, IHDEnumChargeItemClass eItemClass, string strItemCode, string strItemSpec,
            string strUnits, ref double dPriceBase, ref double dPriceOut, ref int nItemType)
        {
            IList list = Select(Sql("SELECT p.price, COALESCE(s.price_coeff_numerator, 1) AS numerator, COALESCE(s.price_coeff_denominator, 1) AS denominator"
                + " FROM price_list p LEFT JOIN charge_price_schedule s ON s.charge_type = :charge_type"
                + " WHERE p.item_class = :item_class AND p.item_code = :item_code AND p.item_spec = :item_spec AND p.units = :units"
                + " AND p.start_date <= LOCALTIMESTAMP AND (p.stop_date IS NULL OR p.stop_date > LOCALTIMESTAMP)")
                .SetParam("charge_type", strChargeType).SetParam("item_class", ((char)(int)eItemClass).ToString()).SetParam("item_code", strItemCode)
                .SetParam("item_spec", strItemSpec).SetParam("units", strUnits)) as IList;
            if (list.Count == 0)
            {
                return 0;
            }
            IDictionary clsRow = (IDictionary)list[0];
            dPriceBase = ReadDouble(clsRow, "price").Value;
            dPriceOut = dPriceBase * ReadDouble(clsRow, "numerator").Value / ReadDouble(clsRow, "denominator").Value;
            nItemType = PRICED_ITEM_TYPE;
            return list.Count;
        }
    }
}
