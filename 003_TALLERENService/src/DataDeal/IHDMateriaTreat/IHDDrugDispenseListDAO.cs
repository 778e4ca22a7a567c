/*
 * Lists dispense records through one private query builder shared by a per-patient and a
 * per-department entry point. Both entry points run the same query. Which filter is mandatory is
 * decided in the rules layer, and any other filled field still narrows the result.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugDispenseListDAO：数据访问
    /// </summary>
    public class IHDDrugDispenseListDAO : DAOBase
    {
        public IHDDrugDispenseListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 发药记录（带病人姓名与医嘱长期/临时标志），按病人、发药时间、药名（包含）、开单科室，未给的条件不用
        /// </summary>
        private int Search(IHDDrugDispenseQuery clsDrugDispenseQuery, ref IHDDrugDispenseList clsList)
        {
            // The LEFT JOINs keep records with no matching patient or order, giving a null name or
            // flag. The order is matched on patient, visit, order number and sub-number together.
            StringBuilder sb = new StringBuilder("SELECT r.*, m.name AS patient_name, o.repeat_indicator AS order_repeat_indicator FROM drug_dispense_rec r LEFT JOIN pat_master_index m ON m.patient_id = r.patient_id"
                + " LEFT JOIN orders o ON o.patient_id = r.patient_id AND o.visit_id = r.visit_id AND o.order_no = r.order_no AND o.order_sub_no = r.order_sub_no"
                + " WHERE 1 = 1");
            // Each condition written here has a binding below under the same test; change both
            // together.
            if (clsDrugDispenseQuery.strPatientID != null)
            {
                sb.Append(" AND r.patient_id = :patient_id");
            }
            if (clsDrugDispenseQuery.dtStartDate != null)
            {
                // Both date bounds are inclusive.
                sb.Append(" AND r.dispensary_datetime >= :start");
            }
            if (clsDrugDispenseQuery.dtEndDate != null)
            {
                sb.Append(" AND r.dispensary_datetime <= :end");
            }
            if (clsDrugDispenseQuery.strDrugName != null)
            {
                // Substring match through LIKE: "cillin" matches "Amoxicillin", and a % or _ in
                // the input acts as a wildcard.
                sb.Append(" AND r.drug_name LIKE '%' || :drug_name || '%'");
            }
            if (clsDrugDispenseQuery.strOrderByDeptCode != null)
            {
                sb.Append(" AND r.orderedby = :dept");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY r.dispensary_datetime, r.patient_id, r.drug_code").ToString());
            if (clsDrugDispenseQuery.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsDrugDispenseQuery.strPatientID);
            }
            if (clsDrugDispenseQuery.dtStartDate != null)
            {
                clsQuery.SetParam("start", clsDrugDispenseQuery.dtStartDate);
            }
            if (clsDrugDispenseQuery.dtEndDate != null)
            {
                clsQuery.SetParam("end", clsDrugDispenseQuery.dtEndDate);
            }
            if (clsDrugDispenseQuery.strDrugName != null)
            {
                clsQuery.SetParam("drug_name", clsDrugDispenseQuery.strDrugName);
            }
            if (clsDrugDispenseQuery.strOrderByDeptCode != null)
            {
                clsQuery.SetParam("dept", clsDrugDispenseQuery.strOrderByDeptCode);
            }
            // The patient name and repeat flag are read from the joined aliases, not from
            // drug_dispense_rec columns.
            return Fill(clsList, clsQuery, clsRow => new IHDDrugDispense
            {
                strDrugName = ReadString(clsRow, "drug_name"), dtDispensaryDatetime = ReadDateTime(clsRow, "dispensary_datetime"), strOrderedby = ReadString(clsRow, "orderedby"),
                strPatientId = ReadString(clsRow, "patient_id"), strDrugCode = ReadString(clsRow, "drug_code"), strDrugSpec = ReadString(clsRow, "drug_spec"), strDrugUnits = ReadString(clsRow, "drug_units"),
                nDispensaryAmount = ReadInt(clsRow, "dispensary_amount"), strDispensaryProvider = ReadString(clsRow, "dispensary_provider"),
                eRepeatIndicator = ReadEnum<IHDEnumOrderRepeatIndicator>(clsRow, "order_repeat_indicator"), strPatientName = ReadString(clsRow, "patient_name")
            });
        }

        /// <summary>
        /// 病人的发药记录
        /// </summary>
        public int SearchDrugDispenseListByPID(IHDDrugDispenseQuery clsDrugDispenseQuery, ref IHDDrugDispenseList clsList)
        {
            // Same query as the department search; only the field the rules layer requires
            // differs.
            return Search(clsDrugDispenseQuery, ref clsList);
        }

        /// <summary>
        /// 开单科室的发药记录
        /// </summary>
        public int SearchDrugDispenseListByDept(IHDDrugDispenseQuery clsDrugDispenseQuery, ref IHDDrugDispenseList clsList)
        {
            return Search(clsDrugDispenseQuery, ref clsList);
        }
    }
}
