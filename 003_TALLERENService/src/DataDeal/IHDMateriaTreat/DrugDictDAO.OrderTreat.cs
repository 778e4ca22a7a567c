using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class DrugDictDAO
    {
        internal static IHDDrugDict ReadDrugDict(IDictionary r)
        {
            IHDDrugDict c = new IHDDrugDict();
            c.strDrugCode = S(r, "drug_code");
            c.strDrugName = S(r, "drug_name");
            c.strDrugSpec = S(r, "drug_spec");
            c.strUnits = S(r, "units");
            c.strDrugForm = S(r, "drug_form");
            c.strToxiProperty = S(r, "toxi_property");
            c.dDosePerUnit = D(r, "dose_per_unit");
            c.strDoseUnits = S(r, "dose_units");
            c.nDrugIndicator = N(r, "drug_indicator");
            c.strInputCode = S(r, "input_code");
            c.strAdministration = S(r, "administration");
            c.strFrequency = S(r, "frequency");
            c.strNotes = S(r, "notes");
            c.dPerAmount = D(r, "per_amount");
            c.strMemos = S(r, "memos");
            return c;
        }

        /// <summary>
        /// 查药品字典：代码、规格、药品标志、名称
        /// </summary>
        public int GetDrugDict(IHDDrugDictQry q, ref IHDDrugDictList list)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM drug_dict WHERE 1 = 1");
            if (q.strDrugCode != null) sb.Append(" AND drug_code = :drug_code");
            if (q.strDrugSpec != null) sb.Append(" AND drug_spec = :drug_spec");
            if (q.nDrugIndicator != null) sb.Append(" AND drug_indicator = :drug_indicator");
            if (q.strDrugName != null) sb.Append(" AND drug_name = :drug_name");
            ISQLQuery s = Sql(sb.Append(" ORDER BY drug_code, drug_spec").ToString());
            if (q.strDrugCode != null) s.P("drug_code", q.strDrugCode);
            if (q.strDrugSpec != null) s.P("drug_spec", q.strDrugSpec);
            if (q.nDrugIndicator != null) s.P("drug_indicator", q.nDrugIndicator);
            if (q.strDrugName != null) s.P("drug_name", q.strDrugName);
            return Fill(list, s, r => ReadDrugDict(r));
        }
    }
}
