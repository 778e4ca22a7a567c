using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class DrugStockDAO
    {
        internal static IHDDrugStockInfo ReadDrugStock(IDictionary r)
        {
            IHDDrugStockInfo c = new IHDDrugStockInfo();
            c.strStorage = S(r, "storage");
            c.strDrugCode = S(r, "drug_code");
            c.strDrugSpec = S(r, "drug_spec");
            c.strUnits = S(r, "units");
            c.strBathchNo = S(r, "bathch_no");
            c.dtExpireDate = DT(r, "expire_date");
            c.strFirmID = S(r, "firm_id");
            c.dQuantity = D(r, "quantity");
            c.nSupplyIndicator = N(r, "supply_indicator");
            c.dPurchasePrice = D(r, "purchase_price");
            c.dDisCount = D(r, "dis_count");
            c.strPackageSpec = S(r, "package_spec");
            c.strPackageUnits = S(r, "package_units");
            c.strSubStorage = S(r, "sub_storage");
            c.strDoseUnits = S(r, "dose_units");
            c.dPerAmount = M(r, "per_amount");
            c.strAdministration = S(r, "administration");
            c.strNotes = S(r, "notes");
            return c;
        }

        /// <summary>
        /// 查药品库存：库房、库房列表、药品代码、代码列表、供应标志、规格加厂家
        /// </summary>
        public int SearchDrugStock(IHDDrugStockQry q, ref IHDDrugStockInfoList list)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM drug_stock WHERE 1 = 1");
            if (q.strStorage != null) sb.Append(" AND storage = :storage");
            if (q.strListStorage != null && q.strListStorage.Count > 0) sb.Append(" AND storage IN (:storages)");
            if (q.strDrugCode != null) sb.Append(" AND drug_code = :drug_code");
            if (q.strListDrugCode != null && q.strListDrugCode.Count > 0) sb.Append(" AND drug_code IN (:drug_codes)");
            if (q.nSupplyIndicator != null) sb.Append(" AND supply_indicator = :supply_indicator");
            if (q.strDrugSpecAndFirmID != null) sb.Append(" AND drug_spec || COALESCE(firm_id, '') = :spec_firm");
            ISQLQuery s = Sql(sb.Append(" ORDER BY storage, drug_code, drug_spec, firm_id").ToString());
            if (q.strStorage != null) s.P("storage", q.strStorage);
            if (q.strListStorage != null && q.strListStorage.Count > 0) s.SetParameterList("storages", q.strListStorage);
            if (q.strDrugCode != null) s.P("drug_code", q.strDrugCode);
            if (q.strListDrugCode != null && q.strListDrugCode.Count > 0) s.SetParameterList("drug_codes", q.strListDrugCode);
            if (q.nSupplyIndicator != null) s.P("supply_indicator", q.nSupplyIndicator);
            if (q.strDrugSpecAndFirmID != null) s.P("spec_firm", q.strDrugSpecAndFirmID);
            return Fill(list, s, r => ReadDrugStock(r));
        }
    }
}
