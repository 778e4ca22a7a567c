/*
 * Lists stock batches that have an expiry date, earliest expiry first and then by drug code, each
 * joined to its drug_dict row on code and spec. Storage and drug code are optional filters, and
 * each one appends its clause and binds its parameter under the same null test.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugStockExpInfoListDAO：数据访问
    /// </summary>
    public class IHDDrugStockExpInfoListDAO : DAOBase
    {
        public IHDDrugStockExpInfoListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 有效期库存：有效期的各批次按有效期先后，带药品名称与库存上限
        /// </summary>
        public int SearchDrugStockExp(DrugStockExpQry clsDrugStockExpQry, ref IHDDrugStockExpInfoList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT s.*, " + DrugStockDAO.DICT_COLUMNS + " FROM drug_stock s"
                + " LEFT JOIN drug_dict d ON d.drug_code = s.drug_code AND d.drug_spec = s.drug_spec WHERE s.expire_date IS NOT NULL");
            if (clsDrugStockExpQry.strStorage != null)
            {
                sb.Append(" AND s.storage = :storage");
            }
            if (clsDrugStockExpQry.strDrugCode != null)
            {
                sb.Append(" AND s.drug_code = :drug_code");
            }
            // With both filters null, the query returns every batch that has an expiry date, in
            // every storage.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY s.expire_date, s.drug_code").ToString());
            if (clsDrugStockExpQry.strStorage != null)
            {
                clsQuery.SetParam("storage", clsDrugStockExpQry.strStorage);
            }
            if (clsDrugStockExpQry.strDrugCode != null)
            {
                clsQuery.SetParam("drug_code", clsDrugStockExpQry.strDrugCode);
            }
            // DrugStockDAO.ReadStock first fills a new LANNEVELDrugStockExpInfo from the row, and
            // then upper_level and dict_drug_name are added. The SELECT must therefore supply both
            // columns, through s.* or DrugStockDAO.DICT_COLUMNS.
            return Fill(clsList, clsQuery, clsRow =>
            {
                LANNEVELDrugStockExpInfo clsDrugStockExpInfo = DrugStockDAO.ReadStock(clsRow, new LANNEVELDrugStockExpInfo());
                clsDrugStockExpInfo.nUpperLevel = ReadInt(clsRow, "upper_level");
                clsDrugStockExpInfo.strDrugName = ReadString(clsRow, "dict_drug_name");
                return clsDrugStockExpInfo;
            });
        }
    }
}
