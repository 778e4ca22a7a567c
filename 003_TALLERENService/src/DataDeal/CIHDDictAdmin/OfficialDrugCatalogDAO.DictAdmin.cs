using System.Collections;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class OfficialDrugCatalogDAO
    {
        /// <summary>
        /// 药品在某医保类型与费别下的限制标志
        /// </summary>
        public int GetDrugCatLog(string strDrugCode, string strMedType, string strChargeType, ref int iConstrain)
        {
            IList<IDictionary> list = Select(Sql("SELECT constrain FROM official_drug_catalog WHERE drug_code = :drug_code AND med_type = :med_type AND charge_type = :charge_type")
                .P("drug_code", strDrugCode).P("med_type", strMedType).P("charge_type", strChargeType));
            int? n = list.Count > 0 ? N(list[0], "constrain") : null;
            if (n != null)
            {
                iConstrain = n.Value;
            }
            return list.Count;
        }
    }
}
