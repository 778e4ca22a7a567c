using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class IHDDrugDispenseListDAO
    {
        /// <summary>
        /// 发药记录（带病人姓名与医嘱长期/临时标志），按病人、发药时间、药名（包含）、开单科室，未给的条件不用
        /// </summary>
        private int Search(IHDDrugDispenseQuery q, ref IHDDrugDispenseList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT r.*, m.name AS patient_name, o.repeat_indicator AS order_repeat_indicator FROM drug_dispense_rec r LEFT JOIN pat_master_index m ON m.patient_id = r.patient_id"
                + " LEFT JOIN orders o ON o.patient_id = r.patient_id AND o.visit_id = r.visit_id AND o.order_no = r.order_no AND o.order_sub_no = r.order_sub_no"
                + " WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND r.patient_id = :patient_id");
            if (q.dtStartDate != null) sb.Append(" AND r.dispensary_datetime >= :start");
            if (q.dtEndDate != null) sb.Append(" AND r.dispensary_datetime <= :end");
            if (q.strDrugName != null) sb.Append(" AND r.drug_name LIKE '%' || :drug_name || '%'");
            if (q.strOrderByDeptCode != null) sb.Append(" AND r.orderedby = :dept");
            ISQLQuery s = Sql(sb.Append(" ORDER BY r.dispensary_datetime, r.patient_id, r.drug_code").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.dtStartDate != null) s.P("start", q.dtStartDate);
            if (q.dtEndDate != null) s.P("end", q.dtEndDate);
            if (q.strDrugName != null) s.P("drug_name", q.strDrugName);
            if (q.strOrderByDeptCode != null) s.P("dept", q.strOrderByDeptCode);
            return Fill(clsList, s, r => new IHDDrugDispense
            {
                strDrugName = S(r, "drug_name"), dtDispensaryDatetime = DT(r, "dispensary_datetime"), strOrderedby = S(r, "orderedby"),
                strPatientId = S(r, "patient_id"), strDrugCode = S(r, "drug_code"), strDrugSpec = S(r, "drug_spec"), strDrugUnits = S(r, "drug_units"),
                nDispensaryAmount = N(r, "dispensary_amount"), strDispensaryProvider = S(r, "dispensary_provider"),
                eRepeatIndicator = E<IHDEnumOrderRepeatIndicator>(r, "order_repeat_indicator"), strPatientName = S(r, "patient_name")
            });
        }

        /// <summary>
        /// 病人的发药记录
        /// </summary>
        public int SearchDrugDispenseListByPID(IHDDrugDispenseQuery q, ref IHDDrugDispenseList clsList)
        {
            return Search(q, ref clsList);
        }

        /// <summary>
        /// 开单科室的发药记录
        /// </summary>
        public int SearchDrugDispenseListByDept(IHDDrugDispenseQuery q, ref IHDDrugDispenseList clsList)
        {
            return Search(q, ref clsList);
        }
    }
}
