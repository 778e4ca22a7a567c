/*
 * Searches the drug dictionary and lists the distinct unit doses of one drug. GetDrugDict appends
 * a filter for each condition given in IHDDrugDictQry, then binds them in a second pass in the
 * same order. GetDrugDose returns formatted dose strings.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDictDAO：数据访问
    /// </summary>
    public class DrugDictDAO : DAOBase
    {
        public DrugDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 按代码、规格、药品标志、名称（包含）查药品字典，未给的条件不用
        /// </summary>
        public int GetDrugDict(IHDDrugDictQry clsDrugDictQry, ref IHDDrugDictList clsList)
        {
            // A query with every condition null returns the full drug_dict table, ordered by code
            // and then specification.
            StringBuilder sb = new StringBuilder("SELECT * FROM drug_dict WHERE 1 = 1");
            if (clsDrugDictQry.strDrugCode != null)
            {
                sb.Append(" AND drug_code = :drug_code");
            }
            if (clsDrugDictQry.strDrugSpec != null)
            {
                sb.Append(" AND drug_spec = :drug_spec");
            }
            // nDrugIndicator is nullable, so 0 still filters; only null leaves the indicator out.
            if (clsDrugDictQry.nDrugIndicator != null)
            {
                sb.Append(" AND drug_indicator = :drug_indicator");
            }
            if (clsDrugDictQry.strDrugName != null)
            {
                // The name matches as a substring, so "mox" finds any name that contains it; % and
                // _ inside the given name keep their LIKE meaning.
                sb.Append(" AND drug_name LIKE '%' || :drug_name || '%'");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY drug_code, drug_spec").ToString());
            // Each binding here must mirror its clause above, in name and in condition.
            if (clsDrugDictQry.strDrugCode != null)
            {
                clsQuery.SetParam("drug_code", clsDrugDictQry.strDrugCode);
            }
            if (clsDrugDictQry.strDrugSpec != null)
            {
                clsQuery.SetParam("drug_spec", clsDrugDictQry.strDrugSpec);
            }
            if (clsDrugDictQry.nDrugIndicator != null)
            {
                clsQuery.SetParam("drug_indicator", clsDrugDictQry.nDrugIndicator);
            }
            if (clsDrugDictQry.strDrugName != null)
            {
                clsQuery.SetParam("drug_name", clsDrugDictQry.strDrugName);
            }
            return Fill(clsList, clsQuery, clsRow => new IHDDrugDict
            {
                strDrugCode = ReadString(clsRow, "drug_code"), strDrugName = ReadString(clsRow, "drug_name"), strDrugSpec = ReadString(clsRow, "drug_spec"), strUnits = ReadString(clsRow, "units"),
                strDrugForm = ReadString(clsRow, "drug_form"), strToxiProperty = ReadString(clsRow, "toxi_property"), dDosePerUnit = ReadDouble(clsRow, "dose_per_unit"),
                strDoseUnits = ReadString(clsRow, "dose_units"), nDrugIndicator = ReadInt(clsRow, "drug_indicator"), strInputCode = ReadString(clsRow, "input_code"),
                strAdministration = ReadString(clsRow, "administration"), strFrequency = ReadString(clsRow, "frequency"), strNotes = ReadString(clsRow, "notes"),
                dPerAmount = ReadDouble(clsRow, "per_amount"), strMemos = ReadString(clsRow, "memos")
            });
        }

        /// <summary>
        /// 药品各规格的单位剂量（如 "0.25g"）
        /// </summary>
        public int GetDrugDose(string strDrugCode, ref List<string> strListDrugDose)
        {
            // DISTINCT collapses identical doses from different specifications. Casting through
            // float8 prints a stored 0.250 as 0.25, and COALESCE keeps the number when dose_units
            // is null. ORDER BY 1 sorts the strings as text, so "10mg" comes before "2mg".
            return Fill(strListDrugDose, Sql("SELECT DISTINCT CAST(CAST(dose_per_unit AS float8) AS varchar) || COALESCE(dose_units, '') AS dose FROM drug_dict"
                + " WHERE drug_code = :drug_code AND dose_per_unit IS NOT NULL ORDER BY 1").SetParam("drug_code", strDrugCode), clsRow => ReadString(clsRow, "dose"));
        }
    }
}
