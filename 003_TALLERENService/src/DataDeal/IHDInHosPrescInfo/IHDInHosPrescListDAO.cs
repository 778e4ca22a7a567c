/*
 * Loads a patient's inpatient prescriptions together with each one's drug lines. The master rows
 * come from doct_drug_presc_master, narrowed to the given visit numbers when there are any. One
 * extra query per prescription then fills the item list that the master mapping created empty. The
 * returned count is the number of prescriptions, not of drug lines.
 */
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInHosPrescListDAO：数据访问
    /// </summary>
    public class IHDInHosPrescListDAO : DAOBase
    {
        public IHDInHosPrescListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人（给出住院次数时限这些次）的住院处方及其药品明细
        /// </summary>
        public int SearchInpPresc(string strPatientId, List<int> nListVisitId, ref IHDInHosPrescList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM doct_drug_presc_master WHERE patient_id = :patient_id");
            // A null or empty visit list adds no visit filter, so every visit of the patient is
            // returned rather than none; the same flag later decides whether the list parameter is
            // bound.
            bool bVisit = nListVisitId != null && nListVisitId.Count > 0;
            if (bVisit)
            {
                sb.Append(" AND visit_id IN (:visit_ids)");
            }
            // ORDER BY is appended after the optional filter so it stays at the end of the
            // statement; prescriptions come out by date, then by number.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY presc_date, presc_no").ToString()).SetParam("patient_id", strPatientId);
            if (bVisit)
            {
                clsQuery.SetParameterList("visit_ids", nListVisitId);
            }
            // Each prescription gets a fresh empty item list here, and the loop below depends on
            // that list being non-null.
            int nCount = Fill(clsList, clsQuery, clsRow => new IHDInHosPresc
            {
                strPrescNo = ReadString(clsRow, "presc_no"), strOrderNo = ReadString(clsRow, "order_no"), strPatientId = ReadString(clsRow, "patient_id"), nVisitId = ReadInt(clsRow, "visit_id"),
                dtPrescDate = ReadDateTime(clsRow, "presc_date"), nPrescType = ReadInt(clsRow, "presc_type"), strPrescAttr = ReadString(clsRow, "presc_attr"), nPrescSource = ReadInt(clsRow, "presc_source"),
                nRepetition = ReadInt(clsRow, "repetition"), strPrescRibedByDept = ReadString(clsRow, "presc_ribed_by_dept"), strPrescRibedByDoct = ReadString(clsRow, "presc_ribed_by_doct"),
                strExecuteStatus = ReadString(clsRow, "execute_status"), strDispensary = ReadString(clsRow, "dispensary"), strDispensaryName = ReadString(clsRow, "dispensary_name"),
                strDianose = ReadString(clsRow, "dianose"), strMemo = ReadString(clsRow, "memo"), clsListPrescItem = new IHDInHosPrescItemList()
            });
            // One detail query runs per prescription found, so 5 prescriptions mean 6 queries in
            // total; drug lines are ordered by item_no.
            foreach (IHDInHosPresc clsInHosPresc in clsList)
            {
                Fill(clsInHosPresc.clsListPrescItem, Sql("SELECT * FROM doct_drug_presc_detail WHERE presc_no = :presc_no ORDER BY item_no").SetParam("presc_no", clsInHosPresc.strPrescNo),
                    clsRow => new IHDInHosPrescItem
                    {
                        strPrescNo = ReadString(clsRow, "presc_no"), nItemNo = ReadInt(clsRow, "item_no"), strDrugCode = ReadString(clsRow, "drug_code"), strDrugNmae = ReadString(clsRow, "drug_name"),
                        strDrugSpec = ReadString(clsRow, "drug_spec"), strFirmId = ReadString(clsRow, "firm_id"), strPackageSpec = ReadString(clsRow, "package_spec"),
                        strPackageUnits = ReadString(clsRow, "package_units"), dQuantity = ReadDouble(clsRow, "quantity"), dDosage = ReadDouble(clsRow, "dosage"),
                        strDosageUnits = ReadString(clsRow, "dosage_units"), strAdministration = ReadString(clsRow, "administration"), strFrequency = ReadString(clsRow, "frequency")
                    });
            }
            return nCount;
        }
    }
}
