using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    public partial class IHDInHosPrescListDAO
    {
        /// <summary>
        /// 病人（给出住院次数时限这些次）的住院处方及其药品明细
        /// </summary>
        public int SearchInpPresc(string strPatientId, List<int> nListVisitId, ref IHDInHosPrescList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM doct_drug_presc_master WHERE patient_id = :patient_id");
            bool bVisit = nListVisitId != null && nListVisitId.Count > 0;
            if (bVisit) sb.Append(" AND visit_id IN (:visit_ids)");
            ISQLQuery s = Sql(sb.Append(" ORDER BY presc_date, presc_no").ToString()).P("patient_id", strPatientId);
            if (bVisit) s.SetParameterList("visit_ids", nListVisitId);
            clsList.Clear();
            IHDInHosPrescList listPresc = new IHDInHosPrescList();
            int nCount = Fill(listPresc, s, r => new IHDInHosPresc
            {
                strPrescNo = S(r, "presc_no"), strOrderNo = S(r, "order_no"), strPatientId = S(r, "patient_id"), nVisitId = N(r, "visit_id"),
                dtPrescDate = DT(r, "presc_date"), nPrescType = N(r, "presc_type"), strPrescAttr = S(r, "presc_attr"), nPrescSource = N(r, "presc_source"),
                nRepetition = N(r, "repetition"), strPrescRibedByDept = S(r, "presc_ribed_by_dept"), strPrescRibedByDoct = S(r, "presc_ribed_by_doct"),
                strExecuteStatus = S(r, "execute_status"), strDispensary = S(r, "dispensary"), strDispensaryName = S(r, "dispensary_name"),
                strDianose = S(r, "dianose"), strMemo = S(r, "memo"), clsListPrescItem = new IHDInHosPrescItemList()
            });
            foreach (IHDInHosPresc p in listPresc)
            {
                Fill(p.clsListPrescItem, Sql("SELECT * FROM doct_drug_presc_detail WHERE presc_no = :presc_no ORDER BY item_no").P("presc_no", p.strPrescNo),
                    r => new IHDInHosPrescItem
                    {
                        strPrescNo = S(r, "presc_no"), nItemNo = N(r, "item_no"), strDrugCode = S(r, "drug_code"), strDrugNmae = S(r, "drug_name"),
                        strDrugSpec = S(r, "drug_spec"), strFirmId = S(r, "firm_id"), strPackageSpec = S(r, "package_spec"),
                        strPackageUnits = S(r, "package_units"), dQuantity = D(r, "quantity"), dDosage = D(r, "dosage"),
                        strDosageUnits = S(r, "dosage_units"), strAdministration = S(r, "administration"), strFrequency = S(r, "frequency")
                    });
                clsList.Add(p);
            }
            return nCount;
        }
    }
}
