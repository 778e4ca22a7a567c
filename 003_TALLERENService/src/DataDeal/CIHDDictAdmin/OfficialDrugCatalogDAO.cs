/*
 * Looks up the restriction value of one drug under a given insurance type and charge type in
 * official_drug_catalog. The value is returned through a ref int, and the number of matching rows
 * is the result.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OfficialDrugCatalogDAO：数据访问
    /// </summary>
    public class OfficialDrugCatalogDAO : DAOBase
    {
        public OfficialDrugCatalogDAO(ISession session) : base(session) { }

        /// <summary>
        /// 药品在某医保类型与费别下的限制标志
        /// </summary>
        public int GetDrugCatLog(string strDrugCode, string strMedType, string strChargeType, ref int iConstrain)
        {
            IList<IDictionary> list = Select(Sql("SELECT constrain FROM official_drug_catalog WHERE drug_code = :drug_code AND med_type = :med_type AND charge_type = :charge_type")
                .SetParam("drug_code", strDrugCode).SetParam("med_type", strMedType).SetParam("charge_type", strChargeType));
            // Only the first matching row is read, and there is no ORDER BY to decide which row
            // comes first.
            int? nCount = list.Count > 0 ? ReadInt(list[0], "constrain") : null;
            // iConstrain is written only when nCount holds a value. If no row matches, the
            // caller's value stays: passing 0 with no match returns 0 and leaves 0.
            if (nCount != null)
            {
                iConstrain = nCount.Value;
            }
            // The result is the number of matches, not the restriction value.
            return list.Count;
        }
    }
}
