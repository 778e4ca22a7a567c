/*
 * Reads the current rows of the price_list table for charge items. Every query carries the CURRENT
 * filter, so only rows whose validity window covers the database's present time come back.
 * GetCurrentPrice maps a short column set into price rows. GetPriceItemList builds a query object
 * and hands it to GetPriceItemListBySpec, which assembles the optional conditions, and
 * GetPriceItem keeps the first row of that list. The enum charge class is sent as a one-character
 * string because the table holds item classes as characters.
 */
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// CurrentPriceListDAO：数据访问
    /// </summary>
    public class CurrentPriceListDAO : DAOBase
    {
        public CurrentPriceListDAO(ISession session) : base(session) { }

        /// <summary>
        /// A row is current when it has started and not yet stopped: a start_date equal to now
        /// counts, a stop_date equal to now does not, and a NULL stop_date means open-ended. It is
        /// appended after other WHERE conditions, so it begins with AND.
        /// </summary>
        private const string CURRENT = " AND start_date <= LOCALTIMESTAMP AND (stop_date IS NULL OR stop_date > LOCALTIMESTAMP)";

        /// <summary>
        /// 价表中收费项目的当前价格行（价表的项目类别是类别值的字符）
        /// </summary>
        public int GetCurrentPrice(IHDEnumChargeItemClass eChargeItemClass, string strItemCode, ref IHDChargeItemPriceList clsListChargeItemPrice)
        {
            // The enum's numeric value is cast to char, so a class whose value is 65 is sent as
            // "A". Rows are sorted by spec then units, and price lands in dBasicPrice.
            return Fill(clsListChargeItemPrice, Sql("SELECT item_class, item_code, item_spec, units, price FROM price_list WHERE item_class = :item_class AND item_code = :item_code"
                + CURRENT + " ORDER BY item_spec, units").SetParam("item_class", ((char)eChargeItemClass).ToString()).SetParam("item_code", strItemCode), clsRow =>
            {
                IHDChargeItemPrice cls = new IHDChargeItemPrice();
                cls.eChargeItemClass = (IHDEnumChargeItemClass)ReadChar(clsRow, "item_class").Value;
                cls.strItemCode = ReadString(clsRow, "item_code");
                cls.strItemSpec = ReadString(clsRow, "item_spec");
                cls.strUnits = ReadString(clsRow, "units");
                cls.dBasicPrice = ReadDouble(clsRow, "price");
                return cls;
            });
        }

        /// <summary>
        /// 收费项目的当前价表项
        /// </summary>
        public int GetPriceItemList(IHDEnumChargeItemClass eChargeItemClass, string strItemCode, ref IHDPriceItemList clsListPriceItem)
        {
            // Only class and code are set, and spec and units stay null, so no condition is added
            // on them and every current spec and unit of the item is returned.
            IHDPriceItemQry clsQry = new IHDPriceItemQry();
            clsQry.eChargeItemClass = eChargeItemClass;
            clsQry.strItemCode = strItemCode;
            return GetPriceItemListBySpec(clsQry, ref clsListPriceItem);
        }

        /// <summary>
        /// 按类别、代码、规格、单位（未给的不作条件）查当前价表项
        /// </summary>
        public int GetPriceItemListBySpec(IHDPriceItemQry clsPriceItemQry, ref IHDPriceItemList clsListPriceItem)
        {
            // WHERE 1 = 1 lets CURRENT and each optional condition start with AND, whichever of
            // them are present.
            StringBuilder sb = new StringBuilder("SELECT item_class, item_code, item_spec, units, price, prefer_price, foreigner_price, performed_by, fee_type_mask FROM price_list WHERE 1 = 1" + CURRENT);
            if (clsPriceItemQry.eChargeItemClass != null)
            {
                sb.Append(" AND item_class = :item_class");
            }
            if (clsPriceItemQry.strItemCode != null)
            {
                sb.Append(" AND item_code = :item_code");
            }
            if (clsPriceItemQry.strItemSpec != null)
            {
                sb.Append(" AND item_spec = :item_spec");
            }
            if (clsPriceItemQry.strItemUnits != null)
            {
                sb.Append(" AND units = :units");
            }
            // Parameters are bound after the SQL text exists, under the same null tests that added
            // each placeholder, so the two blocks must stay in step. A null field adds no
            // condition while an empty string does filter, and with every field null all current
            // rows come back.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY item_class, item_code, item_spec, units").ToString());
            if (clsPriceItemQry.eChargeItemClass != null)
            {
                clsQuery.SetParam("item_class", ((char)clsPriceItemQry.eChargeItemClass.Value).ToString());
            }
            if (clsPriceItemQry.strItemCode != null)
            {
                clsQuery.SetParam("item_code", clsPriceItemQry.strItemCode);
            }
            if (clsPriceItemQry.strItemSpec != null)
            {
                clsQuery.SetParam("item_spec", clsPriceItemQry.strItemSpec);
            }
            if (clsPriceItemQry.strItemUnits != null)
            {
                clsQuery.SetParam("units", clsPriceItemQry.strItemUnits);
            }
            return Fill(clsListPriceItem, clsQuery, clsRow => ReadPriceItem(clsRow, new IHDPriceItem()));
        }

        /// <summary>
        /// 符合条件的第一个当前价表项，写入 clsPriceItem
        /// </summary>
        public int GetPriceItem(IHDPriceItemQry clsPriceItemQry, ref IHDPriceItem clsPriceItem)
        {
            IHDPriceItemList list = new IHDPriceItemList();
            int nCount = GetPriceItemListBySpec(clsPriceItemQry, ref list);
            // The full match count is returned, not 1. The first row follows the sort on class,
            // code, spec and units, and when nothing matches clsPriceItem keeps whatever the
            // caller passed in.
            if (nCount > 0)
            {
                clsPriceItem = list[0];
            }
            return nCount;
        }

        private static IHDPriceItem ReadPriceItem(IDictionary clsRow, IHDPriceItem cls)
        {
            cls.eChargeItemClass = (IHDEnumChargeItemClass)ReadChar(clsRow, "item_class").Value;
            cls.strItemCode = ReadString(clsRow, "item_code");
            cls.strItemSpec = ReadString(clsRow, "item_spec");
            cls.strUnits = ReadString(clsRow, "units");
            cls.dPrice = ReadDouble(clsRow, "price");
            cls.dPreferPrice = ReadDouble(clsRow, "prefer_price");
            cls.dForeignerPrice = ReadDouble(clsRow, "foreigner_price");
            cls.strPerformBy = ReadString(clsRow, "performed_by");
            cls.nFeeTypeMask = ReadInt(clsRow, "fee_type_mask");
            return cls;
        }
    }
}
