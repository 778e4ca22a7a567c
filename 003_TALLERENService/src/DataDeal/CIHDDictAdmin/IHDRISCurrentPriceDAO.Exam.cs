using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IHDRISCurrentPriceDAO
    {
        /// <summary>
        /// 现行价表（起止日期含当前时间），项目代码为空时取全部
        /// </summary>
        public int SearchPriceList(string strItemCode, IHDRISCurrentPriceList clsListPrice)
        {
            string strSql = "SELECT item_class, item_code, item_name, item_spec, units, price, memo, input_code, start_date, stop_date, enter_date FROM price_list"
                + " WHERE start_date <= LOCALTIMESTAMP AND (stop_date IS NULL OR stop_date > LOCALTIMESTAMP)";
            bool bCode = !string.IsNullOrEmpty(strItemCode);
            NHibernate.ISQLQuery q = Sql(strSql + (bCode ? " AND item_code = :item_code" : "") + " ORDER BY item_class, item_code, item_spec");
            if (bCode) q.P("item_code", strItemCode);
            return Fill(clsListPrice, q, r => new IHDRISCurrentPrice
            {
                eChargeItemClass = C(r, "item_class").HasValue ? (IHDEnumChargeItemClass?)(int)C(r, "item_class").Value : null,
                strItemCode = S(r, "item_code"),
                strItemName = S(r, "item_name"),
                strItemSpec = S(r, "item_spec"),
                strUnits = S(r, "units"),
                dPrice = D(r, "price"),
                strMemo = S(r, "memo"),
                strInputCode = S(r, "input_code"),
                dtStartDate = DT(r, "start_date"),
                dtEndDate = DT(r, "stop_date"),
                dtEnterDate = DT(r, "enter_date")
            });
        }
    }
}
