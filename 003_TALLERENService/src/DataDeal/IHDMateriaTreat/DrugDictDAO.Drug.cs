using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class DrugDictDAO
    {
        /// <summary>
        /// 按代码、规格、药品标志、名称（包含）查药品字典，未给的条件不用
        /// </summary>
        public int GetDrugDict(IHDDrugDictQry q, ref IHDDrugDictList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM drug_dict WHERE 1 = 1");
            if (q.strDrugCode != null) sb.Append(" AND drug_code = :drug_code");
            if (q.strDrugSpec != null) sb.Append(" AND drug_spec = :drug_spec");
            if (q.nDrugIndicator != null) sb.Append(" AND drug_indicator = :drug_indicator");
            if (q.strDrugName != null) sb.Append(" AND drug_name LIKE '%' || :drug_name || '%'");
            ISQLQuery s = Sql(sb.Append(" ORDER BY drug_code, drug_spec").ToString());
            if (q.strDrugCode != null) s.P("drug_code", q.strDrugCode);
            if (q.strDrugSpec != null) s.P("drug_spec", q.strDrugSpec);
            if (q.nDrugIndicator != null) s.P("drug_indicator", q.nDrugIndicator);
            if (q.strDrugName != null) s.P("drug_name", q.strDrugName);
            return Fill(clsList, s, r => new IHDDrugDict
            {
                strDrugCode = S(r, "drug_code"), strDrugName = S(r, "drug_name"), strDrugSpec = S(r, "drug_spec"), strUnits = S(r, "units"),
                strDrugForm = S(r, "drug_form"), strToxiProperty = S(r, "toxi_property"), dDosePerUnit = D(r, "dose_per_unit"),
                strDoseUnits = S(r, "dose_units"), nDrugIndicator = N(r, "drug_indicator"), strInputCode = S(r, "input_code"),
                strAdministration = S(r, "administration"), strFrequency = S(r, "frequency"), strNotes = S(r, "notes"),
                dPerAmount = D(r, "per_amount"), strMemos = S(r, "memos")
            });
        }

        /// <summary>
        /// 药品各规格的单位剂量（如 "0.25g"）
        /// </summary>
        public int GetDrugDose(string strDrugCode, ref List<string> strListDrugDose)
        {
            return Fill(strListDrugDose, Sql("SELECT DISTINCT CAST(CAST(dose_per_unit AS float8) AS varchar) || COALESCE(dose_units, '') AS dose FROM drug_dict"
                + " WHERE drug_code = :drug_code AND dose_per_unit IS NOT NULL ORDER BY 1").P("drug_code", strDrugCode), r => S(r, "dose"));
        }
    }
}
