using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class InHospitalOrderDAO
    {
        internal static IHDInHospitalOrder ReadInHospitalOrder(IDictionary r)
        {
            IHDInHospitalOrder c = new IHDInHospitalOrder();
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.strWardCode = S(r, "ward_code");
            c.nBedNo = N(r, "bed_no");
            c.nOrderNo = N(r, "order_no");
            c.nOrderSubNo = N(r, "order_sub_no");
            c.strPatientID = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.eRepeatIndicator = E<IHDEnumOrderRepeatIndicator>(r, "repeat_indicator");
            c.eOrderClass = E<IHDEnumOrderClass>(r, "order_class");
            c.strOrderText = S(r, "order_text");
            c.strOrderCode = S(r, "order_code");
            c.dDosage = D(r, "dosage");
            c.strDosageUnits = S(r, "dosage_units");
            c.strAdministration = S(r, "administration");
            c.dtStartDateTime = DT(r, "start_date_time");
            c.dtStopDateTime = DT(r, "stop_date_time");
            c.nDuration = N(r, "duration");
            c.strDurationUnits = S(r, "duration_units");
            c.strFrequency = S(r, "frequency");
            c.nFreqCounter = N(r, "freq_counter");
            c.nFreqinterval = N(r, "freq_interval");
            c.strFreqintervalUnit = S(r, "freq_interval_unit");
            c.strFreqDetail = S(r, "freq_detail");
            c.strPerformSchedule = S(r, "perform_schedule");
            c.strPerformResult = S(r, "perform_result");
            c.strOrderingDept = S(r, "ordering_dept");
            c.strDoctor = S(r, "doctor");
            c.stStoprDoctor = S(r, "stop_doctor");
            c.strNurse = S(r, "nurse");
            c.strStopNurse = S(r, "stop_nurse");
            c.dtEnterDateTime = DT(r, "enter_date_time");
            c.dtStopOrderDateTime = DT(r, "stop_order_date_time");
            c.eOrderStatus = E<IHDEnumOrderStatus>(r, "order_status");
            c.nDrugBillingAttr = N(r, "drug_billing_attr");
            c.nBillingAttr = N(r, "billing_attr");
            c.dtLastFerformDateTime = DT(r, "last_perform_date_time");
            c.dtLastAcctingDateTime = DT(r, "last_accting_date_time");
            c.strBedLabel = S(r, "bed_label");
            return c;
        }

        /// <summary>
        /// 病区在院病人的医嘱：状态、开始/停止时间、床号、类别、长期/临时、病人与"病人ID|就诊次"列表
        /// </summary>
        public int SearchInHospitalOrderList(IHDInHospitalOrderQry q, ref IHDInHospitalOrderList list)
        {
            StringBuilder sb = new StringBuilder("SELECT o.*, m.name, m.sex, h.ward_code, h.bed_no, b.bed_label FROM orders o"
                + " JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = o.patient_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no WHERE 1 = 1");
            if (q.strWardCode != null) sb.Append(" AND h.ward_code = :ward_code");
            if (q.strPatientId != null) sb.Append(" AND o.patient_id = :patient_id");
            if (q.nVisitId != null) sb.Append(" AND o.visit_id = :visit_id");
            if (q.clsListOrderStatus != null && q.clsListOrderStatus.Count > 0) sb.Append(" AND o.order_status IN (:statuses)");
            if (q.dtStartDateTimeFrom != null) sb.Append(" AND o.start_date_time >= :start_from");
            if (q.dtStartDateTimeTo != null) sb.Append(" AND o.start_date_time <= :start_to");
            if (q.dtStartDateTime != null) sb.Append(" AND o.start_date_time <= :start_at");
            if (q.dtStopDateTimeFrom != null) sb.Append(" AND o.stop_date_time >= :stop_from");
            if (q.dtStopDateTimeTo != null) sb.Append(" AND o.stop_date_time <= :stop_to");
            if (q.dtStopDateTime != null) sb.Append(" AND (o.stop_date_time IS NULL OR o.stop_date_time >= :stop_at)");
            if (q.clsListBedNo != null && q.clsListBedNo.Count > 0) sb.Append(" AND h.bed_no IN (:beds)");
            if (q.clsListOrderClass != null && q.clsListOrderClass.Count > 0) sb.Append(" AND o.order_class IN (:classes)");
            if (q.eListRepeatIndicator != null && q.eListRepeatIndicator.Count > 0) sb.Append(" AND o.repeat_indicator IN (:repeats)");
            if (q.strListPIDVID != null && q.strListPIDVID.Count > 0) sb.Append(" AND o.patient_id || '|' || o.visit_id IN (:pidvids)");
            sb.Append(" ORDER BY h.bed_no");
            if (q.bOrderByDrugBillingAttr == true) sb.Append(", o.drug_billing_attr");
            if (q.bOrderByIndicator == true) sb.Append(", o.repeat_indicator");
            ISQLQuery s = Sql(sb.Append(", o.order_no, o.order_sub_no").ToString());
            if (q.strWardCode != null) s.P("ward_code", q.strWardCode);
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            if (q.nVisitId != null) s.P("visit_id", q.nVisitId);
            if (q.clsListOrderStatus != null && q.clsListOrderStatus.Count > 0) s.SetParameterList("statuses", q.clsListOrderStatus.Select(e => (int)e).ToList());
            if (q.dtStartDateTimeFrom != null) s.P("start_from", q.dtStartDateTimeFrom);
            if (q.dtStartDateTimeTo != null) s.P("start_to", q.dtStartDateTimeTo);
            if (q.dtStartDateTime != null) s.P("start_at", q.dtStartDateTime);
            if (q.dtStopDateTimeFrom != null) s.P("stop_from", q.dtStopDateTimeFrom);
            if (q.dtStopDateTimeTo != null) s.P("stop_to", q.dtStopDateTimeTo);
            if (q.dtStopDateTime != null) s.P("stop_at", q.dtStopDateTime);
            if (q.clsListBedNo != null && q.clsListBedNo.Count > 0) s.SetParameterList("beds", q.clsListBedNo.ToList());
            if (q.clsListOrderClass != null && q.clsListOrderClass.Count > 0) s.SetParameterList("classes", q.clsListOrderClass.Select(e => (int)e).ToList());
            if (q.eListRepeatIndicator != null && q.eListRepeatIndicator.Count > 0) s.SetParameterList("repeats", q.eListRepeatIndicator.Select(e => (int)e).ToList());
            if (q.strListPIDVID != null && q.strListPIDVID.Count > 0) s.SetParameterList("pidvids", q.strListPIDVID);
            return Fill(list, s, r => ReadInHospitalOrder(r));
        }
    }
}
