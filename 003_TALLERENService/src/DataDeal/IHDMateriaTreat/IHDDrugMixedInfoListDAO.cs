/*
 * Builds one SQL query for a single drug code. It sums drug_stock quantity per spec, firm, package
 * and storage department, adds the retail price in force now, and adds the minimum spec and units
 * from drug_dict. The storage filter is optional: its clause and its parameter are added under the
 * same null test. Each result row becomes an IHDDrugMixedInfo through Fill.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugMixedInfoListDAO：数据访问
    /// </summary>
    public class IHDDrugMixedInfoListDAO : DAOBase
    {
        public IHDDrugMixedInfoListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 药品的库存、包装、库房科室、现行零售价（按包装规格加厂家与包装单位对价表）与最小规格单位的综合信息
        /// </summary>
        public int GetDrugMixedInfo(IHDDrugInfoQry clsDrugInfoQry, ref IHDDrugMixedInfoList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT s.drug_spec, s.firm_id, s.units, s.package_spec, s.package_units, s.package_amount, dp.dept_name,"
                + " SUM(s.quantity) AS quantity, p.item_spec AS price_spec, p.price, d.drug_spec AS min_spec, d.units AS min_units FROM drug_stock s"
                + " LEFT JOIN dept_dict dp ON dp.dept_code = s.storage LEFT JOIN drug_dict d ON d.drug_code = s.drug_code AND d.drug_spec = s.drug_spec"
                + " LEFT JOIN price_list p ON p.item_class = 'A' AND p.item_code = s.drug_code AND p.item_spec = s.package_spec || s.firm_id"
                + " AND p.units = s.package_units AND p.start_date <= LOCALTIMESTAMP AND (p.stop_date IS NULL OR p.stop_date > LOCALTIMESTAMP)"
                + " WHERE s.drug_code = :drug_code");
            // When strStorage is null, stock from all storages is included, and because dept_name
            // is a grouping column the sums are split by department.
            if (clsDrugInfoQry.strStorage != null)
            {
                sb.Append(" AND s.storage = :storage");
            }
            // Every non-aggregate column in the SELECT, including the price columns, is also in
            // GROUP BY, so two price rows in force for one package give two result rows.
            ISQLQuery clsQuery = Sql(sb.Append(" GROUP BY s.drug_spec, s.firm_id, s.units, s.package_spec, s.package_units, s.package_amount, dp.dept_name,"
                + " p.item_spec, p.price, d.drug_spec, d.units ORDER BY s.package_spec, s.firm_id").ToString()).SetParam("drug_code", clsDrugInfoQry.strDrugCode);
            if (clsDrugInfoQry.strStorage != null)
            {
                clsQuery.SetParam("storage", clsDrugInfoQry.strStorage);
            }
            return Fill(clsList, clsQuery, clsRow => new IHDDrugMixedInfo
            {
                strPriceDrugSpec = ReadString(clsRow, "price_spec"), strFirmID = ReadString(clsRow, "firm_id"), strUnits = ReadString(clsRow, "units"), dRetailPrice = ReadDouble(clsRow, "price"),
                dQuantity = ReadDouble(clsRow, "quantity"), strPackageUnits = ReadString(clsRow, "package_units"), strPackageSpec = ReadString(clsRow, "package_spec"),
                nPackageAmount = ReadDecimal(clsRow, "package_amount"), strDeptName = ReadString(clsRow, "dept_name"), strMinUnits = ReadString(clsRow, "min_units"),
                strMinSpec = ReadString(clsRow, "min_spec"), strStockDrugSpec = ReadString(clsRow, "drug_spec")
            });
        }
    }
}
