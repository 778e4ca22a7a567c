/*
 * Keeps draft drug lines for inpatient prescriptions in drug_presc_detail_temp. One method inserts
 * a list of lines, and the other removes all lines that belong to a set of prescription numbers.
 * Inserts run one statement per item and sum the counts, while the delete runs a single statement
 * for the whole set.
 */
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DrugPrescDetailTempDAO：数据访问
    /// </summary>
    public class DrugPrescDetailTempDAO : DAOBase
    {
        public DrugPrescDetailTempDAO(ISession session) : base(session) { }

        /// <summary>
        /// 写入处方草稿的各药品明细，返回写入行数
        /// </summary>
        public int InsertInHosPrescItemTempList(IHDInHosPrescItemTempList clsList)
        {
            // Stays 0 when the list is empty, since no INSERT is issued.
            int nCount = 0;
            foreach (IHDInHosPrescItemTemp clsInHosPrescItemTemp in clsList)
            {
                // presc_no is filled here from the item's int nPrescNo, whereas
                // doct_drug_presc_detail takes the string strPrescNo.
                nCount += Execute(Sql("INSERT INTO drug_presc_detail_temp (presc_date, presc_no, item_no, drug_code, drug_spec, drug_name, firm_id,"
                    + " package_spec, package_units, quantity, cost, pay_ments) VALUES (:presc_date, :presc_no, :item_no, :drug_code, :drug_spec,"
                    + " :drug_name, :firm_id, :package_spec, :package_units, :quantity, :cost, :pay_ments)")
                    .SetParam("presc_date", clsInHosPrescItemTemp.dtPrescDate).SetParam("presc_no", clsInHosPrescItemTemp.nPrescNo).SetParam("item_no", clsInHosPrescItemTemp.nItemNo).SetParam("drug_code", clsInHosPrescItemTemp.strDrugCode)
                    .SetParam("drug_spec", clsInHosPrescItemTemp.strDrugSpec).SetParam("drug_name", clsInHosPrescItemTemp.strDrugName).SetParam("firm_id", clsInHosPrescItemTemp.strFirmId).SetParam("package_spec", clsInHosPrescItemTemp.strPackageSpec)
                    .SetParam("package_units", clsInHosPrescItemTemp.strPackageUnits).SetParam("quantity", clsInHosPrescItemTemp.dQuantity).SetParam("cost", clsInHosPrescItemTemp.dCost).SetParam("pay_ments", clsInHosPrescItemTemp.dPayMents));
            }
            return nCount;
        }

        /// <summary>
        /// 删除这些处方号的草稿明细
        /// </summary>
        public int DeleteInHosPrescTempDetail(List<string> strListPrescNo)
        {
            // presc_no is cast to varchar so that it can be compared with the string list.
            // SetParameterList expands :presc_nos into one bound value per entry; for example,
            // ["101","102"] gives two values in the IN list.
            return Execute(Sql("DELETE FROM drug_presc_detail_temp WHERE CAST(presc_no AS varchar) IN (:presc_nos)").SetParameterList("presc_nos", strListPrescNo));
        }
    }
}
