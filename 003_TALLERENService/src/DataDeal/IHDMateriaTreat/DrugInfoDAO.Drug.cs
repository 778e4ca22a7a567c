using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class DrugInfoDAO
    {
        /// <summary>
        /// 药品说明信息
        /// </summary>
        public int GetDrugInfo(string strDrugCode, ref IHDDrugInfo c)
        {
            IList list = Select(Sql("SELECT * FROM drug_info WHERE drug_code = :drug_code").P("drug_code", strDrugCode)) as IList;
            if (list.Count > 0)
            {
                IDictionary r = (IDictionary)list[0];
                c.strDrugCode = S(r, "drug_code");
                c.strDrugName = S(r, "drug_name");
                c.strDrugEName = S(r, "drug_e_name");
                c.strAction = S(r, "action");
                c.strIndication = S(r, "indication");
                c.strDosage = S(r, "dosage");
                c.strForm = S(r, "form");
                c.strPharmacokinetics = S(r, "pharmacokinetics");
                c.strAdverseReaction = S(r, "adverse_reaction");
                c.strAttention = S(r, "attention");
                c.strContraindication = S(r, "contraindication");
            }
            return list.Count;
        }
    }
}
