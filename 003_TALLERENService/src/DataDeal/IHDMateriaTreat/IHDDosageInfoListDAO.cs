/*
 * Looks up a drug's units, dose units and dose per unit in drug_dict, picking the entry whose spec
 * best matches a combined spec-plus-firm string.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDosageInfoListDAO：数据访问
    /// </summary>
    public class IHDDosageInfoListDAO : DAOBase
    {
        public IHDDosageInfoListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 按药品代码与“规格+厂家”取字典中的单位、剂量单位、单位剂量（规格取能作前缀的最长者）
        /// </summary>
        public int GetDrugDictByDrugCodeAndFirmID(string strDrugCode, string strDrugSpecAndFirmID, ref string strUnits,
            ref string strDoseUnits, ref double? dDosePerUnits)
        {
            // A row qualifies when its drug_spec is a prefix of the string, and the longest wins.
            // Given specs "10mg" and "10mg*20" and input "10mg*20F1", "10mg*20" is chosen. LIMIT 1
            // keeps the result to 0 or 1.
            IList<IDictionary> list = Select(Sql("SELECT units, dose_units, dose_per_unit FROM drug_dict WHERE drug_code = :drug_code"
                + " AND left(:spec_firm, length(drug_spec)) = drug_spec ORDER BY length(drug_spec) DESC LIMIT 1")
                .SetParam("drug_code", strDrugCode).SetParam("spec_firm", strDrugSpecAndFirmID));
            // With no match, the three ref outputs keep their incoming values.
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                strUnits = ReadString(clsRow, "units");
                strDoseUnits = ReadString(clsRow, "dose_units");
                dDosePerUnits = ReadDouble(clsRow, "dose_per_unit");
            }
            return list.Count;
        }
    }
}
