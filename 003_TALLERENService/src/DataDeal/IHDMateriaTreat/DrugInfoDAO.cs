/*
 * Reads one drug's description row from drug_info into an object the caller supplies, copying
 * eleven text columns onto its fields.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugInfoDAO：数据访问
    /// </summary>
    public class DrugInfoDAO : DAOBase
    {
        public DrugInfoDAO(ISession session) : base(session) { }

        /// <summary>
        /// 药品说明信息
        /// </summary>
        public int GetDrugInfo(string strDrugCode, ref IHDDrugInfo clsDrugInfo)
        {
            // All matching rows are fetched but only the first is copied. The return value is the
            // full match count, so it can exceed 1 if drug_code repeats in the table.
            IList<IDictionary> list = Select(Sql("SELECT * FROM drug_info WHERE drug_code = :drug_code").SetParam("drug_code", strDrugCode));
            // With no match, the caller's object keeps whatever it held and 0 is returned. The ref
            // object is filled in place and never replaced, so it must exist before the call.
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                clsDrugInfo.strDrugCode = ReadString(clsRow, "drug_code");
                clsDrugInfo.strDrugName = ReadString(clsRow, "drug_name");
                clsDrugInfo.strDrugEName = ReadString(clsRow, "drug_e_name");
                clsDrugInfo.strAction = ReadString(clsRow, "action");
                clsDrugInfo.strIndication = ReadString(clsRow, "indication");
                clsDrugInfo.strDosage = ReadString(clsRow, "dosage");
                clsDrugInfo.strForm = ReadString(clsRow, "form");
                clsDrugInfo.strPharmacokinetics = ReadString(clsRow, "pharmacokinetics");
                clsDrugInfo.strAdverseReaction = ReadString(clsRow, "adverse_reaction");
                clsDrugInfo.strAttention = ReadString(clsRow, "attention");
                clsDrugInfo.strContraindication = ReadString(clsRow, "contraindication");
            }
            return list.Count;
        }
    }
}
