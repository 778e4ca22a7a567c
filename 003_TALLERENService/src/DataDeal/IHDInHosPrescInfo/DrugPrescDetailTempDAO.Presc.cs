using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    public partial class DrugPrescDetailTempDAO
    {
        /// <summary>
        /// 写入处方草稿的各药品明细，返回写入行数
        /// </summary>
        public int InsertInHosPrescItemTempList(IHDInHosPrescItemTempList clsList)
        {
            int nCount = 0;
            foreach (IHDInHosPrescItemTemp c in clsList)
            {
                nCount += Execute(Sql("INSERT INTO drug_presc_detail_temp (presc_date, presc_no, item_no, drug_code, drug_spec, drug_name, firm_id,"
                    + " package_spec, package_units, quantity, cost, pay_ments) VALUES (:presc_date, :presc_no, :item_no, :drug_code, :drug_spec,"
                    + " :drug_name, :firm_id, :package_spec, :package_units, :quantity, :cost, :pay_ments)")
                    .P("presc_date", c.dtPrescDate).P("presc_no", c.nPrescNo).P("item_no", c.nItemNo).P("drug_code", c.strDrugCode)
                    .P("drug_spec", c.strDrugSpec).P("drug_name", c.strDrugName).P("firm_id", c.strFirmId).P("package_spec", c.strPackageSpec)
                    .P("package_units", c.strPackageUnits).P("quantity", c.dQuantity).P("cost", c.dCost).P("pay_ments", c.dPayMents));
            }
            return nCount;
        }

        /// <summary>
        /// 删除这些处方号的草稿明细
        /// </summary>
        public int DeleteInHosPrescTempDetail(List<string> strListPrescNo)
        {
            return Execute(Sql("DELETE FROM drug_presc_detail_temp WHERE CAST(presc_no AS varchar) IN (:presc_nos)").SetParameterList("presc_nos", strListPrescNo));
        }
    }
}
