/*
 * Returns the price list rows in effect at the database's current local time, either for one item
 * code or for every item. Each row is mapped to an IHDRISCurrentPrice and added to the supplied
 * list, sorted by class, code and spec.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDRISCurrentPriceDAO：数据访问
    /// </summary>
    public class IHDRISCurrentPriceDAO : DAOBase
    {
        public IHDRISCurrentPriceDAO(ISession session) : base(session) { }

        /// <summary>
        /// 现行价表（起止日期含当前时间），项目代码为空时取全部
        /// </summary>
        public int SearchPriceList(string strItemCode, IHDRISCurrentPriceList clsListPrice)
        {
            // A row is current when it has started and either has no stop date or stops later. For
            // example, a row that started yesterday and stops tomorrow is kept, while a row whose
            // stop equals the current time is left out.
            string strSql = "SELECT item_class, item_code, item_name, item_spec, units, price, memo, input_code, start_date, stop_date, enter_date FROM price_list"
                + " WHERE start_date <= LOCALTIMESTAMP AND (stop_date IS NULL OR stop_date > LOCALTIMESTAMP)";
            bool bCode = !string.IsNullOrEmpty(strItemCode);
            // A null or empty code leaves out the item filter, so the same query returns all
            // current prices.
            NHibernate.ISQLQuery clsQuery = Sql(strSql + (bCode ? " AND item_code = :item_code" : "") + " ORDER BY item_class, item_code, item_spec");
            // The parameter is bound only when its placeholder was appended, which keeps the SQL
            // text and its bindings in step.
            if (bCode)
            {
                clsQuery.SetParam("item_code", strItemCode);
            }
            // A null item_class gives a null class. Any other char is cast to the enum by its
            // numeric code, so 'A' becomes enum value 65.
            return Fill(clsListPrice, clsQuery, clsRow => new IHDRISCurrentPrice
            {
                eChargeItemClass = ReadChar(clsRow, "item_class").HasValue ? (IHDEnumChargeItemClass?)ReadChar(clsRow, "item_class").Value : null,
                strItemCode = ReadString(clsRow, "item_code"),
                strItemName = ReadString(clsRow, "item_name"),
                strItemSpec = ReadString(clsRow, "item_spec"),
                strUnits = ReadString(clsRow, "units"),
                dPrice = ReadDouble(clsRow, "price"),
                strMemo = ReadString(clsRow, "memo"),
                strInputCode = ReadString(clsRow, "input_code"),
                dtStartDate = ReadDateTime(clsRow, "start_date"),
                dtEndDate = ReadDateTime(clsRow, "stop_date"),
                dtEnterDate = ReadDateTime(clsRow, "enter_date")
            });
        }
    }
}
