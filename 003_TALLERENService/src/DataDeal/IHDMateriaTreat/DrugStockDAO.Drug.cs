using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class DrugStockDAO
    {
        /// <summary>
        /// 库存行所带的药品字典列
        /// </summary>
        internal const string DICT_COLUMNS = "d.dose_units AS dict_dose_units, d.per_amount AS dict_per_amount, d.administration AS dict_administration,"
            + " d.notes AS dict_notes, d.drug_name AS dict_drug_name";

        /// <summary>
        /// 库存行（含药品字典中的剂量单位、每次用量、用法、备注）
        /// </summary>
        internal static T ReadStock<T>(IDictionary r, T c) where T : IHDDrugStockInfo
        {
            c.strStorage = S(r, "storage");
            c.strDrugCode = S(r, "drug_code");
            c.strDrugSpec = S(r, "drug_spec");
            c.strUnits = S(r, "units");
            c.strBathchNo = S(r, "batch_no");
            c.dtExpireDate = DT(r, "expire_date");
            c.strFirmID = S(r, "firm_id");
            c.dQuantity = D(r, "quantity");
            c.nSupplyIndicator = N(r, "supply_indicator");
            c.dPurchasePrice = D(r, "purchase_price");
            c.dDisCount = D(r, "discount");
            c.strPackageSpec = S(r, "package_spec");
            c.strPackageUnits = S(r, "package_units");
            c.strSubStorage = S(r, "sub_storage");
            c.strDoseUnits = S(r, "dict_dose_units");
            c.dPerAmount = M(r, "dict_per_amount");
            c.strAdministration = S(r, "dict_administration");
            c.strNotes = S(r, "dict_notes");
            return c;
        }

        private ISQLQuery StockQuery(string strSelect, IHDDrugStockQry q, bool bStorageList, string strTail)
        {
            StringBuilder sb = new StringBuilder(strSelect + " FROM drug_stock s LEFT JOIN drug_dict d ON d.drug_code = s.drug_code AND d.drug_spec = s.drug_spec WHERE 1 = 1");
            if (q.strStorage != null) sb.Append(" AND s.storage = :storage");
            if (bStorageList && q.strListStorage != null && q.strListStorage.Count > 0) sb.Append(" AND s.storage IN (:storages)");
            if (q.strDrugCode != null) sb.Append(" AND s.drug_code = :drug_code");
            if (q.nSupplyIndicator != null) sb.Append(" AND s.supply_indicator = :supply_indicator");
            if (q.strDrugSpecAndFirmID != null) sb.Append(" AND s.drug_spec || s.firm_id = :spec_firm");
            if (q.strListDrugCode != null && q.strListDrugCode.Count > 0) sb.Append(" AND s.drug_code IN (:drug_codes)");
            ISQLQuery s = Sql(sb.Append(strTail).ToString());
            if (q.strStorage != null) s.P("storage", q.strStorage);
            if (bStorageList && q.strListStorage != null && q.strListStorage.Count > 0) s.SetParameterList("storages", q.strListStorage);
            if (q.strDrugCode != null) s.P("drug_code", q.strDrugCode);
            if (q.nSupplyIndicator != null) s.P("supply_indicator", q.nSupplyIndicator);
            if (q.strDrugSpecAndFirmID != null) s.P("spec_firm", q.strDrugSpecAndFirmID);
            if (q.strListDrugCode != null && q.strListDrugCode.Count > 0) s.SetParameterList("drug_codes", q.strListDrugCode);
            return s;
        }

        /// <summary>
        /// 一个库房的药品库存：同药品、规格、厂家、包装的各批次数量合计；加在 clsList 已有的项之后（DrugService.SearchDrugStock 逐库房合成一个列表）
        /// </summary>
        public int SearchDrugStock(IHDDrugStockQry q, ref IHDDrugStockInfoList clsList)
        {
            const string strStock = "s.storage, s.drug_code, s.drug_spec, s.units, s.firm_id, s.supply_indicator, s.package_spec, s.package_units, s.sub_storage";
            return Append(clsList, StockQuery("SELECT " + strStock + ", " + DICT_COLUMNS + ", SUM(s.quantity) AS quantity", q, false, " GROUP BY " + strStock
                + ", d.dose_units, d.per_amount, d.administration, d.notes, d.drug_name ORDER BY s.drug_code, s.drug_spec, s.firm_id"), r => ReadStock(r, new IHDDrugStockInfo()));
        }

        /// <summary>
        /// 药品库存明细：每批次一行
        /// </summary>
        public int SearchDrugStockDetail(IHDDrugStockQry q, ref IHDDrugStockInfoList clsList)
        {
            return Fill(clsList, StockQuery("SELECT s.*, " + DICT_COLUMNS, q, true,
                " ORDER BY s.storage, s.drug_code, s.drug_spec, s.firm_id, s.expire_date"), r => ReadStock(r, new IHDDrugStockInfo()));
        }

        /// <summary>
        /// 药品在各费别下的当前零售价（价表西药项目价乘费别系数）
        /// </summary>
        public int GetDrugInformationByDrugCode(string strDrugCode, ref IHDDoctorDrugInfoList clsList)
        {
            return Fill(clsList, Sql("SELECT c.charge_type, p.units, p.price * COALESCE(c.price_coeff_numerator, 1) / COALESCE(c.price_coeff_denominator, 1)"
                + " AS retail_price, p.item_spec, p.amount_per_package FROM price_list p CROSS JOIN charge_price_schedule c WHERE p.item_class = 'A'"
                + " AND p.item_code = :drug_code AND p.start_date <= LOCALTIMESTAMP AND (p.stop_date IS NULL OR p.stop_date > LOCALTIMESTAMP)"
                + " ORDER BY c.charge_type, p.item_spec").P("drug_code", strDrugCode), r => new IHDDoctorDrugInfo
                {
                    strChargeType = S(r, "charge_type"), strUnits = S(r, "units"), dRetailPrice = D(r, "retail_price"), strDrugSpec = S(r, "item_spec"),
                    nAmountPerPackage = N(r, "amount_per_package")
                });
        }

        /// <summary>
        /// 发药扣库存：库房中该药品、规格厂家的库存共减去 dQuanty 一次，按效期先后从各批次扣，每批至多扣到 0，
        /// 不够的记在最后一批；返回批次行数
        /// </summary>
        public int UpdateDrugStockQuanty(string strDrugCode, string strDrugSpecandFirmId, string strStorage, double dQuanty)
        {
            IList<IDictionary> listBatch = Select(Sql("SELECT CAST(ctid AS varchar) AS row_id, quantity FROM drug_stock WHERE drug_code = :drug_code"
                + " AND drug_spec || firm_id = :spec_firm AND storage = :storage ORDER BY expire_date FOR UPDATE")
                .P("drug_code", strDrugCode).P("spec_firm", strDrugSpecandFirmId).P("storage", strStorage));
            double dLeft = dQuanty;
            for (int nIndex = 0; nIndex < listBatch.Count; nIndex++)
            {
                double dTake = nIndex == listBatch.Count - 1 ? dLeft : System.Math.Min(System.Math.Max(D(listBatch[nIndex], "quantity") ?? 0, 0), dLeft);
                Execute(Sql("UPDATE drug_stock SET quantity = quantity - :quantity WHERE ctid = CAST(:row_id AS tid)")
                    .P("quantity", dTake).P("row_id", S(listBatch[nIndex], "row_id")));
                dLeft -= dTake;
            }
            return listBatch.Count;
        }

        /// <summary>
        /// 药品代码组合（如 "A;B;"）在配伍禁忌表中的条数
        /// </summary>
        public int GetPharmacologicalIncompatibility(string strDrugCodes, ref int nCount)
        {
            nCount = System.Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM drug_incompatibility WHERE drug_codes = :drug_codes").P("drug_codes", strDrugCodes)));
            return nCount;
        }
    }
}
