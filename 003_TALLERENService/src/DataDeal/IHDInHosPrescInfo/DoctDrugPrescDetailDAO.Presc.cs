using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    public partial class DoctDrugPrescDetailDAO
    {
        /// <summary>
        /// 写入处方的各药品明细，返回写入行数
        /// </summary>
        public int InsertInHosPrescItemList(IHDInHosPrescItemList clsList)
        {
            int nCount = 0;
            foreach (IHDInHosPrescItem c in clsList)
            {
                nCount += Execute(Sql("INSERT INTO doct_drug_presc_detail (presc_no, item_no, drug_code, drug_name, drug_spec, firm_id, package_spec,"
                    + " package_units, quantity, dosage, dosage_units, administration, frequency) VALUES (:presc_no, :item_no, :drug_code, :drug_name,"
                    + " :drug_spec, :firm_id, :package_spec, :package_units, :quantity, :dosage, :dosage_units, :administration, :frequency)")
                    .P("presc_no", c.strPrescNo).P("item_no", c.nItemNo).P("drug_code", c.strDrugCode).P("drug_name", c.strDrugNmae)
                    .P("drug_spec", c.strDrugSpec).P("firm_id", c.strFirmId).P("package_spec", c.strPackageSpec).P("package_units", c.strPackageUnits)
                    .P("quantity", c.dQuantity).P("dosage", c.dDosage).P("dosage_units", c.strDosageUnits).P("administration", c.strAdministration)
                    .P("frequency", c.strFrequency));
            }
            return nCount;
        }
    }
}
