using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class IHDDrugStockExpInfoListDAO
    {
        /// <summary>
        /// 有效期库存：有效期的各批次按有效期先后，带药品名称与库存上限
        /// </summary>
        public int SearchDrugStockExp(DrugStockExpQry q, ref IHDDrugStockExpInfoList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT s.*, " + DrugStockDAO.DICT_COLUMNS + " FROM drug_stock s"
                + " LEFT JOIN drug_dict d ON d.drug_code = s.drug_code AND d.drug_spec = s.drug_spec WHERE s.expire_date IS NOT NULL");
            if (q.strStorage != null) sb.Append(" AND s.storage = :storage");
            if (q.strDrugCode != null) sb.Append(" AND s.drug_code = :drug_code");
            ISQLQuery s = Sql(sb.Append(" ORDER BY s.expire_date, s.drug_code").ToString());
            if (q.strStorage != null) s.P("storage", q.strStorage);
            if (q.strDrugCode != null) s.P("drug_code", q.strDrugCode);
            return Fill(clsList, s, r =>
            {
                LANNEVELDrugStockExpInfo c = DrugStockDAO.ReadStock(r, new LANNEVELDrugStockExpInfo());
                c.nUpperLevel = N(r, "upper_level");
                c.strDrugName = S(r, "dict_drug_name");
                return c;
            });
        }
    }
}
