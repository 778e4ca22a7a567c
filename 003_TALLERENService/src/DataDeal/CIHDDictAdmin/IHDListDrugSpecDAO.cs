/*
 * Lists the distinct insurance types under which one drug sits in stock, optionally limited to a
 * single storage. The types go into a caller-supplied string list.
 */
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDListDrugSpecDAO：数据访问
    /// </summary>
    public class IHDListDrugSpecDAO : DAOBase
    {
        public IHDListDrugSpecDAO(ISession session) : base(session) { }

        /// <summary>
        /// 药品在库房（未给库房时在各库房）库存中的医保类型，不重复
        /// </summary>
        public int GetDrugStockCount(string strDrugCode, string strStorage, ref List<string> strListMedType)
        {
            // A null storage makes the first OR branch true, so every storage counts. DISTINCT
            // collapses repeats: a drug stocked as type X in two storages adds X once.
            return Fill(strListMedType, Sql("SELECT DISTINCT med_type FROM drug_stock WHERE drug_code = :drug_code AND (:storage IS NULL OR storage = :storage) ORDER BY med_type")
                .SetParam("drug_code", strDrugCode).SetParam("storage", strStorage), clsRow => ReadString(clsRow, "med_type"));
        }
    }
}
