/*
 * Reads and updates drug_stock, joined to drug_dict on both drug code and spec. StockQuery builds
 * the filtered SELECT shared by the summary and per-batch searches, which differ in columns, tail
 * clause and whether the storage list applies. ReadStock maps either result onto an
 * IHDDrugStockInfo. Other methods price a drug under every charge type, deduct a dispensed amount
 * across locked batches in expiry order, and count incompatibility rows.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugStockDAO：数据访问
    /// </summary>
    public class DrugStockDAO : DAOBase
    {
        public DrugStockDAO(ISession session) : base(session) { }

        /// <summary>
        /// 库存行所带的药品字典列
        /// </summary>
        internal const string DICT_COLUMNS = "d.dose_units AS dict_dose_units, d.per_amount AS dict_per_amount, d.administration AS dict_administration,"
            + " d.notes AS dict_notes, d.drug_name AS dict_drug_name";

        /// <summary>
        /// 库存行（含药品字典中的剂量单位、每次用量、用法、备注）
        /// </summary>
        internal static T ReadStock<T>(IDictionary clsRow, T clsItem) where T : IHDDrugStockInfo
        {
            // Generic so any IHDDrugStockInfo subtype can use the same mapping. It fills and
            // returns the passed object, letting a lambda create and map in one expression.
            clsItem.strStorage = ReadString(clsRow, "storage");
            clsItem.strDrugCode = ReadString(clsRow, "drug_code");
            clsItem.strDrugSpec = ReadString(clsRow, "drug_spec");
            clsItem.strUnits = ReadString(clsRow, "units");
            clsItem.strBathchNo = ReadString(clsRow, "batch_no");
            clsItem.dtExpireDate = ReadDateTime(clsRow, "expire_date");
            clsItem.strFirmID = ReadString(clsRow, "firm_id");
            clsItem.dQuantity = ReadDouble(clsRow, "quantity");
            clsItem.nSupplyIndicator = ReadInt(clsRow, "supply_indicator");
            clsItem.dPurchasePrice = ReadDouble(clsRow, "purchase_price");
            clsItem.dDisCount = ReadDouble(clsRow, "discount");
            clsItem.strPackageSpec = ReadString(clsRow, "package_spec");
            clsItem.strPackageUnits = ReadString(clsRow, "package_units");
            clsItem.strSubStorage = ReadString(clsRow, "sub_storage");
            clsItem.strDoseUnits = ReadString(clsRow, "dict_dose_units");
            clsItem.dPerAmount = ReadDecimal(clsRow, "dict_per_amount");
            clsItem.strAdministration = ReadString(clsRow, "dict_administration");
            clsItem.strNotes = ReadString(clsRow, "dict_notes");
            return clsItem;
        }

        /// <summary>
        /// Writes the conditions in one pass and binds them in a second, using identical tests, so
        /// every placeholder written gets a value and none is bound that the SQL lacks. A new
        /// filter must be added to both passes. Null fields and empty lists add nothing, and
        /// filters combine with AND.
        /// </summary>
        private ISQLQuery StockQuery(string strSelect, IHDDrugStockQry clsDrugStockQry, bool bStorageList, string strTail)
        {
            // The 1 = 1 lets every optional condition begin with AND. The LEFT JOIN keeps stock
            // rows with no dictionary entry, leaving their dict_ columns null.
            StringBuilder sb = new StringBuilder(strSelect + " FROM drug_stock s LEFT JOIN drug_dict d ON d.drug_code = s.drug_code AND d.drug_spec = s.drug_spec WHERE 1 = 1");
            if (clsDrugStockQry.strStorage != null)
            {
                sb.Append(" AND s.storage = :storage");
            }
            // The storage list counts only when bStorageList is true. An empty list is skipped so
            // no empty IN list reaches the SQL.
            if (bStorageList && clsDrugStockQry.strListStorage != null && clsDrugStockQry.strListStorage.Count > 0)
            {
                sb.Append(" AND s.storage IN (:storages)");
            }
            if (clsDrugStockQry.strDrugCode != null)
            {
                sb.Append(" AND s.drug_code = :drug_code");
            }
            if (clsDrugStockQry.nSupplyIndicator != null)
            {
                sb.Append(" AND s.supply_indicator = :supply_indicator");
            }
            if (clsDrugStockQry.strDrugSpecAndFirmID != null)
            {
                // Matches spec and firm as one joined string: spec "10mg" with firm "F1" matches
                // "10mgF1".
                sb.Append(" AND s.drug_spec || s.firm_id = :spec_firm");
            }
            if (clsDrugStockQry.strListDrugCode != null && clsDrugStockQry.strListDrugCode.Count > 0)
            {
                sb.Append(" AND s.drug_code IN (:drug_codes)");
            }
            ISQLQuery clsQuery = Sql(sb.Append(strTail).ToString());
            if (clsDrugStockQry.strStorage != null)
            {
                clsQuery.SetParam("storage", clsDrugStockQry.strStorage);
            }
            if (bStorageList && clsDrugStockQry.strListStorage != null && clsDrugStockQry.strListStorage.Count > 0)
            {
                clsQuery.SetParameterList("storages", clsDrugStockQry.strListStorage);
            }
            if (clsDrugStockQry.strDrugCode != null)
            {
                clsQuery.SetParam("drug_code", clsDrugStockQry.strDrugCode);
            }
            if (clsDrugStockQry.nSupplyIndicator != null)
            {
                clsQuery.SetParam("supply_indicator", clsDrugStockQry.nSupplyIndicator);
            }
            if (clsDrugStockQry.strDrugSpecAndFirmID != null)
            {
                clsQuery.SetParam("spec_firm", clsDrugStockQry.strDrugSpecAndFirmID);
            }
            if (clsDrugStockQry.strListDrugCode != null && clsDrugStockQry.strListDrugCode.Count > 0)
            {
                clsQuery.SetParameterList("drug_codes", clsDrugStockQry.strListDrugCode);
            }
            return clsQuery;
        }

        /// <summary>
        /// 一个库房的药品库存：同药品、规格、厂家、包装的各批次数量合计；加在 clsList 已有的项之后（DrugService.SearchDrugStock 逐库房合成一个列表）
        /// </summary>
        public int SearchDrugStock(IHDDrugStockQry clsDrugStockQry, ref IHDDrugStockInfoList clsList)
        {
            // Only these stock columns are grouped, so batches differing in batch number, expiry,
            // price or discount fold into one row with summed quantity. The dictionary columns are
            // grouped too because they are selected unaggregated.
            const string strStock = "s.storage, s.drug_code, s.drug_spec, s.units, s.firm_id, s.supply_indicator, s.package_spec, s.package_units, s.sub_storage";
            return Append(clsList, StockQuery("SELECT " + strStock + ", " + DICT_COLUMNS + ", SUM(s.quantity) AS quantity", clsDrugStockQry, false, " GROUP BY " + strStock
                + ", d.dose_units, d.per_amount, d.administration, d.notes, d.drug_name ORDER BY s.drug_code, s.drug_spec, s.firm_id"), clsRow => ReadStock(clsRow, new IHDDrugStockInfo()));
        }

        /// <summary>
        /// 药品库存明细：每批次一行
        /// </summary>
        public int SearchDrugStockDetail(IHDDrugStockQry clsDrugStockQry, ref IHDDrugStockInfoList clsList)
        {
            // Passes true so the storage list applies. Sorting ends with expiry, so each item's
            // batches appear in expiry order.
            return Fill(clsList, StockQuery("SELECT s.*, " + DICT_COLUMNS, clsDrugStockQry, true,
                " ORDER BY s.storage, s.drug_code, s.drug_spec, s.firm_id, s.expire_date"), clsRow => ReadStock(clsRow, new IHDDrugStockInfo()));
        }

        /// <summary>
        /// 药品在各费别下的当前零售价（价表西药项目价乘费别系数）
        /// </summary>
        public int GetDrugInformationByDrugCode(string strDrugCode, ref IHDDoctorDrugInfoList clsList)
        {
            // The CROSS JOIN pairs every current price row with every charge type, so 2 specs and
            // 3 types give 6 rows. A missing coefficient part counts as 1: price 10 with 3/2 gives
            // 15, and with both null gives 10.
            return Fill(clsList, Sql("SELECT c.charge_type, p.units, p.price * COALESCE(c.price_coeff_numerator, 1) / COALESCE(c.price_coeff_denominator, 1)"
                + " AS retail_price, p.item_spec, p.amount_per_package FROM price_list p CROSS JOIN charge_price_schedule c WHERE p.item_class = 'A'"
                + " AND p.item_code = :drug_code AND p.start_date <= LOCALTIMESTAMP AND (p.stop_date IS NULL OR p.stop_date > LOCALTIMESTAMP)"
                + " ORDER BY c.charge_type, p.item_spec").SetParam("drug_code", strDrugCode), clsRow => new IHDDoctorDrugInfo
                {
                    strChargeType = ReadString(clsRow, "charge_type"), strUnits = ReadString(clsRow, "units"), dRetailPrice = ReadDouble(clsRow, "retail_price"), strDrugSpec = ReadString(clsRow, "item_spec"),
                    nAmountPerPackage = ReadInt(clsRow, "amount_per_package")
                });
        }

        /// <summary>
        /// 发药扣库存：库房中该药品、规格厂家的库存共减去 dQuanty 一次，按效期先后从各批次扣，每批至多扣到 0，
        /// 不够的记在最后一批；返回批次行数
        /// </summary>
        public int UpdateDrugStockQuanty(string strDrugCode, string strDrugSpecandFirmId, string strStorage, double dQuanty)
        {
            // FOR UPDATE locks these batch rows until the transaction ends. ctid is carried as
            // text so each UPDATE hits the exact row read.
            IList<IDictionary> listBatch = Select(Sql("SELECT CAST(ctid AS varchar) AS row_id, quantity FROM drug_stock WHERE drug_code = :drug_code"
                + " AND drug_spec || firm_id = :spec_firm AND storage = :storage ORDER BY expire_date FOR UPDATE")
                .SetParam("drug_code", strDrugCode).SetParam("spec_firm", strDrugSpecandFirmId).SetParam("storage", strStorage));
            double dLeft = dQuanty;
            for (int nIndex = 0; nIndex < listBatch.Count; nIndex++)
            {
                // Batches 5, 3 and 4 with dQuanty 7 take 5, 2 and 0. With dQuanty 15 they take 5,
                // 3 and 7, leaving the last at -3. A null or negative batch counts as 0 except the
                // last. With no batches, nothing changes.
                double dTake = nIndex == listBatch.Count - 1 ? dLeft : System.Math.Min(System.Math.Max(ReadDouble(listBatch[nIndex], "quantity") ?? 0, 0), dLeft);
                Execute(Sql("UPDATE drug_stock SET quantity = quantity - :quantity WHERE ctid = CAST(:row_id AS tid)")
                    .SetParam("quantity", dTake).SetParam("row_id", ReadString(listBatch[nIndex], "row_id")));
                dLeft -= dTake;
            }
            return listBatch.Count;
        }

        /// <summary>
        /// 药品代码组合（如 "A;B;"）在配伍禁忌表中的条数
        /// </summary>
        public int GetPharmacologicalIncompatibility(string strDrugCodes, ref int nCount)
        {
            // The whole string is compared with one column, so "A;B;" does not match a row stored
            // as "B;A;".
            nCount = System.Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM drug_incompatibility WHERE drug_codes = :drug_codes").SetParam("drug_codes", strDrugCodes)));
            return nCount;
        }
    }
}
