/*
 * Reads the orders of patients currently in hospital. SearchInHospitalOrderList builds one SQL
 * text from whichever filters the query object carries, binds the matching parameters, and hands
 * the rows to the inherited Fill, which maps each one through ReadInHospitalOrder. The query joins
 * orders to pats_in_hospital, so only orders whose patient id and visit id appear there are
 * returned. Patient details and bed labels come from left joins, so an order is still returned
 * when those rows are missing.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InHospitalOrderDAO：数据访问
    /// </summary>
    public class InHospitalOrderDAO : DAOBase
    {
        public InHospitalOrderDAO(ISession session) : base(session) { }

        /// <summary>
        /// Maps one joined result row into an order object. Name and sex come from
        /// pat_master_index, ward and bed number from pats_in_hospital, and bed_label from bed_rec.
        /// The rest are the orders columns. Repeat indicator, class and status are read as enums.
        /// </summary>
        internal static IHDInHospitalOrder ReadInHospitalOrder(IDictionary clsRow)
        {
            IHDInHospitalOrder clsInHospitalOrder = new IHDInHospitalOrder();
            clsInHospitalOrder.strName = ReadString(clsRow, "name");
            clsInHospitalOrder.strSex = ReadString(clsRow, "sex");
            clsInHospitalOrder.strWardCode = ReadString(clsRow, "ward_code");
            clsInHospitalOrder.nBedNo = ReadInt(clsRow, "bed_no");
            clsInHospitalOrder.nOrderNo = ReadInt(clsRow, "order_no");
            clsInHospitalOrder.nOrderSubNo = ReadInt(clsRow, "order_sub_no");
            clsInHospitalOrder.strPatientID = ReadString(clsRow, "patient_id");
            clsInHospitalOrder.nVisitID = ReadInt(clsRow, "visit_id");
            clsInHospitalOrder.eRepeatIndicator = ReadEnum<IHDEnumOrderRepeatIndicator>(clsRow, "repeat_indicator");
            clsInHospitalOrder.eOrderClass = ReadEnum<IHDEnumOrderClass>(clsRow, "order_class");
            clsInHospitalOrder.strOrderText = ReadString(clsRow, "order_text");
            clsInHospitalOrder.strOrderCode = ReadString(clsRow, "order_code");
            clsInHospitalOrder.dDosage = ReadDouble(clsRow, "dosage");
            clsInHospitalOrder.strDosageUnits = ReadString(clsRow, "dosage_units");
            clsInHospitalOrder.strAdministration = ReadString(clsRow, "administration");
            clsInHospitalOrder.dtStartDateTime = ReadDateTime(clsRow, "start_date_time");
            clsInHospitalOrder.dtStopDateTime = ReadDateTime(clsRow, "stop_date_time");
            clsInHospitalOrder.nDuration = ReadInt(clsRow, "duration");
            clsInHospitalOrder.strDurationUnits = ReadString(clsRow, "duration_units");
            clsInHospitalOrder.strFrequency = ReadString(clsRow, "frequency");
            clsInHospitalOrder.nFreqCounter = ReadInt(clsRow, "freq_counter");
            clsInHospitalOrder.nFreqinterval = ReadInt(clsRow, "freq_interval");
            clsInHospitalOrder.strFreqintervalUnit = ReadString(clsRow, "freq_interval_unit");
            clsInHospitalOrder.strFreqDetail = ReadString(clsRow, "freq_detail");
            clsInHospitalOrder.strPerformSchedule = ReadString(clsRow, "perform_schedule");
            clsInHospitalOrder.strPerformResult = ReadString(clsRow, "perform_result");
            clsInHospitalOrder.strOrderingDept = ReadString(clsRow, "ordering_dept");
            clsInHospitalOrder.strDoctor = ReadString(clsRow, "doctor");
            clsInHospitalOrder.stStoprDoctor = ReadString(clsRow, "stop_doctor");
            clsInHospitalOrder.strNurse = ReadString(clsRow, "nurse");
            clsInHospitalOrder.strStopNurse = ReadString(clsRow, "stop_nurse");
            clsInHospitalOrder.dtEnterDateTime = ReadDateTime(clsRow, "enter_date_time");
            clsInHospitalOrder.dtStopOrderDateTime = ReadDateTime(clsRow, "stop_order_date_time");
            clsInHospitalOrder.eOrderStatus = ReadEnum<IHDEnumOrderStatus>(clsRow, "order_status");
            clsInHospitalOrder.nDrugBillingAttr = ReadInt(clsRow, "drug_billing_attr");
            clsInHospitalOrder.nBillingAttr = ReadInt(clsRow, "billing_attr");
            clsInHospitalOrder.dtLastFerformDateTime = ReadDateTime(clsRow, "last_perform_date_time");
            clsInHospitalOrder.dtLastAcctingDateTime = ReadDateTime(clsRow, "last_accting_date_time");
            clsInHospitalOrder.strBedLabel = ReadString(clsRow, "bed_label");
            return clsInHospitalOrder;
        }

        /// <summary>
        /// 病区在院病人的医嘱：状态、开始/停止时间、床号、类别、长期/临时、病人与"病人ID|就诊次"列表
        /// </summary>
        public int SearchInHospitalOrderList(IHDInHospitalOrderQry clsInHospitalOrderQry, ref IHDInHospitalOrderList list)
        {
            // The filter clauses below all start with AND, and WHERE 1 = 1 gives them a valid
            // place to attach. With no filter set, the query returns every order of every patient
            // in pats_in_hospital.
            StringBuilder sb = new StringBuilder("SELECT o.*, m.name, m.sex, h.ward_code, h.bed_no, b.bed_label FROM orders o"
                + " JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = o.patient_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no WHERE 1 = 1");
            // Each clause here is appended under the same condition that later binds its
            // parameter, so a placeholder is bound exactly when it appears in the SQL. When adding
            // a filter, keep both blocks in step.
            if (clsInHospitalOrderQry.strWardCode != null)
            {
                sb.Append(" AND h.ward_code = :ward_code");
            }
            if (clsInHospitalOrderQry.strPatientId != null)
            {
                sb.Append(" AND o.patient_id = :patient_id");
            }
            if (clsInHospitalOrderQry.nVisitId != null)
            {
                sb.Append(" AND o.visit_id = :visit_id");
            }
            // Empty lists are skipped, like null ones, so an empty status list means no status
            // filter rather than no rows. The same holds for beds, classes, repeat indicators and
            // the patient/visit list.
            if (clsInHospitalOrderQry.clsListOrderStatus != null && clsInHospitalOrderQry.clsListOrderStatus.Count > 0)
            {
                sb.Append(" AND o.order_status IN (:statuses)");
            }
            if (clsInHospitalOrderQry.dtStartDateTimeFrom != null)
            {
                sb.Append(" AND o.start_date_time >= :start_from");
            }
            if (clsInHospitalOrderQry.dtStartDateTimeTo != null)
            {
                sb.Append(" AND o.start_date_time <= :start_to");
            }
            // Together with the stop_at clause below, this selects orders in force at a moment.
            // For example, with both set to T, an order started at or before T is kept if it has
            // no stop time or stops at or after T.
            if (clsInHospitalOrderQry.dtStartDateTime != null)
            {
                sb.Append(" AND o.start_date_time <= :start_at");
            }
            if (clsInHospitalOrderQry.dtStopDateTimeFrom != null)
            {
                sb.Append(" AND o.stop_date_time >= :stop_from");
            }
            if (clsInHospitalOrderQry.dtStopDateTimeTo != null)
            {
                sb.Append(" AND o.stop_date_time <= :stop_to");
            }
            // Orders with no stop time pass this filter, whereas the stop_from and stop_to range
            // filters above drop them, because comparing NULL yields no match.
            if (clsInHospitalOrderQry.dtStopDateTime != null)
            {
                sb.Append(" AND (o.stop_date_time IS NULL OR o.stop_date_time >= :stop_at)");
            }
            if (clsInHospitalOrderQry.clsListBedNo != null && clsInHospitalOrderQry.clsListBedNo.Count > 0)
            {
                sb.Append(" AND h.bed_no IN (:beds)");
            }
            if (clsInHospitalOrderQry.clsListOrderClass != null && clsInHospitalOrderQry.clsListOrderClass.Count > 0)
            {
                sb.Append(" AND o.order_class IN (:classes)");
            }
            if (clsInHospitalOrderQry.eListRepeatIndicator != null && clsInHospitalOrderQry.eListRepeatIndicator.Count > 0)
            {
                sb.Append(" AND o.repeat_indicator IN (:repeats)");
            }
            // Matches on patient id and visit id joined with a bar. An entry "P1|2" selects the
            // orders of patient P1, visit 2. The entries must be written in that same form for
            // rows to match.
            if (clsInHospitalOrderQry.strListPIDVID != null && clsInHospitalOrderQry.strListPIDVID.Count > 0)
            {
                sb.Append(" AND o.patient_id || '|' || o.visit_id IN (:pidvids)");
            }
            // Rows are always sorted by bed number first, then by the optional billing-attribute
            // and repeat-indicator keys, and last by order number and sub-number. A true value is
            // the only thing that adds an optional key.
            sb.Append(" ORDER BY h.bed_no");
            if (clsInHospitalOrderQry.bOrderByDrugBillingAttr == true)
            {
                sb.Append(", o.drug_billing_attr");
            }
            if (clsInHospitalOrderQry.bOrderByIndicator == true)
            {
                sb.Append(", o.repeat_indicator");
            }
            // The final sort keys are appended as the SQL is handed to Sql, so later code cannot
            // add more clauses to this query.
            ISQLQuery clsQuery = Sql(sb.Append(", o.order_no, o.order_sub_no").ToString());
            if (clsInHospitalOrderQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsInHospitalOrderQry.strWardCode);
            }
            if (clsInHospitalOrderQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsInHospitalOrderQry.strPatientId);
            }
            if (clsInHospitalOrderQry.nVisitId != null)
            {
                clsQuery.SetParam("visit_id", clsInHospitalOrderQry.nVisitId);
            }
            if (clsInHospitalOrderQry.clsListOrderStatus != null && clsInHospitalOrderQry.clsListOrderStatus.Count > 0)
            {
                // Enum lists are turned into their integer values before binding. Statuses,
                // classes and repeat indicators are therefore compared as numbers in the IN lists.
                clsQuery.SetParameterList("statuses", clsInHospitalOrderQry.clsListOrderStatus.Select(eValue => (int)eValue).ToList());
            }
            if (clsInHospitalOrderQry.dtStartDateTimeFrom != null)
            {
                clsQuery.SetParam("start_from", clsInHospitalOrderQry.dtStartDateTimeFrom);
            }
            if (clsInHospitalOrderQry.dtStartDateTimeTo != null)
            {
                clsQuery.SetParam("start_to", clsInHospitalOrderQry.dtStartDateTimeTo);
            }
            if (clsInHospitalOrderQry.dtStartDateTime != null)
            {
                clsQuery.SetParam("start_at", clsInHospitalOrderQry.dtStartDateTime);
            }
            if (clsInHospitalOrderQry.dtStopDateTimeFrom != null)
            {
                clsQuery.SetParam("stop_from", clsInHospitalOrderQry.dtStopDateTimeFrom);
            }
            if (clsInHospitalOrderQry.dtStopDateTimeTo != null)
            {
                clsQuery.SetParam("stop_to", clsInHospitalOrderQry.dtStopDateTimeTo);
            }
            if (clsInHospitalOrderQry.dtStopDateTime != null)
            {
                clsQuery.SetParam("stop_at", clsInHospitalOrderQry.dtStopDateTime);
            }
            if (clsInHospitalOrderQry.clsListBedNo != null && clsInHospitalOrderQry.clsListBedNo.Count > 0)
            {
                clsQuery.SetParameterList("beds", clsInHospitalOrderQry.clsListBedNo.ToList());
            }
            if (clsInHospitalOrderQry.clsListOrderClass != null && clsInHospitalOrderQry.clsListOrderClass.Count > 0)
            {
                clsQuery.SetParameterList("classes", clsInHospitalOrderQry.clsListOrderClass.Select(eValue => (int)eValue).ToList());
            }
            if (clsInHospitalOrderQry.eListRepeatIndicator != null && clsInHospitalOrderQry.eListRepeatIndicator.Count > 0)
            {
                clsQuery.SetParameterList("repeats", clsInHospitalOrderQry.eListRepeatIndicator.Select(eValue => (int)eValue).ToList());
            }
            if (clsInHospitalOrderQry.strListPIDVID != null && clsInHospitalOrderQry.strListPIDVID.Count > 0)
            {
                clsQuery.SetParameterList("pidvids", clsInHospitalOrderQry.strListPIDVID);
            }
            // Each result row is converted by ReadInHospitalOrder and added to the caller's list.
            // The method returns whatever Fill returns.
            return Fill(list, clsQuery, clsRow => ReadInHospitalOrder(clsRow));
        }
    }
}
