/*
 * Writes the drug lines of an inpatient prescription into doct_drug_presc_detail, one
 * parameterised INSERT per item in the given list. The row counts from each Execute call are added
 * up and returned, so the result is the total number of rows written across the whole list.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DoctDrugPrescDetailDAO：数据访问
    /// </summary>
    public class DoctDrugPrescDetailDAO : DAOBase
    {
        public DoctDrugPrescDetailDAO(ISession session) : base(session) { }

        /// <summary>
        /// 写入处方的各药品明细，返回写入行数
        /// </summary>
        public int InsertInHosPrescItemList(IHDInHosPrescItemList clsList)
        {
            // Stays 0 for an empty list, because the loop body never runs and no statement is
            // sent.
            int nCount = 0;
            foreach (IHDInHosPrescItem clsInHosPrescItem in clsList)
            {
                // Each item gets its own INSERT; with three items writing one row each, nCount
                // goes 0, 1, 2, 3. Values are bound as named parameters rather than pasted into
                // the SQL text, so a column change needs the column list, the VALUES list and
                // SetParam to change together.
                nCount += Execute(Sql("INSERT INTO doct_drug_presc_detail (presc_no, item_no, drug_code, drug_name, drug_spec, firm_id, package_spec,"
                    + " package_units, quantity, dosage, dosage_units, administration, frequency) VALUES (:presc_no, :item_no, :drug_code, :drug_name,"
                    + " :drug_spec, :firm_id, :package_spec, :package_units, :quantity, :dosage, :dosage_units, :administration, :frequency)")
                    .SetParam("presc_no", clsInHosPrescItem.strPrescNo).SetParam("item_no", clsInHosPrescItem.nItemNo).SetParam("drug_code", clsInHosPrescItem.strDrugCode).SetParam("drug_name", clsInHosPrescItem.strDrugNmae)
                    .SetParam("drug_spec", clsInHosPrescItem.strDrugSpec).SetParam("firm_id", clsInHosPrescItem.strFirmId).SetParam("package_spec", clsInHosPrescItem.strPackageSpec).SetParam("package_units", clsInHosPrescItem.strPackageUnits)
                    .SetParam("quantity", clsInHosPrescItem.dQuantity).SetParam("dosage", clsInHosPrescItem.dDosage).SetParam("dosage_units", clsInHosPrescItem.strDosageUnits).SetParam("administration", clsInHosPrescItem.strAdministration)
                    .SetParam("frequency", clsInHosPrescItem.strFrequency));
            }
            return nCount;
        }
    }
}
