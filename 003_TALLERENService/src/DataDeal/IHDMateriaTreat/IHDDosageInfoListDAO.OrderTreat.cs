using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class IHDDosageInfoListDAO
    {
        /// <summary>
        /// 药品（代码，规格加厂家以字典规格开头）的包装单位、剂量单位与每包装剂量
        /// </summary>
        public int GetDrugDictByDrugCodeAndFirmID(string strDrugCode, string strSpecAndFirm, ref string strUnits, ref string strDosageUnits, ref double? dDosePerUnit)
        {
            IList<IDictionary> list = Select(Sql("SELECT units, dose_units, dose_per_unit FROM drug_dict WHERE drug_code = :drug_code"
                + " AND :spec_firm LIKE drug_spec || '%' ORDER BY length(drug_spec) DESC").P("drug_code", strDrugCode).P("spec_firm", strSpecAndFirm));
            if (list.Count > 0)
            {
                strUnits = S(list[0], "units");
                strDosageUnits = S(list[0], "dose_units");
                dDosePerUnit = D(list[0], "dose_per_unit");
            }
            return list.Count;
        }
    }
}
