using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class DoctorOrderDAO
    {
        /// <summary>
        /// 一行医师医嘱
        /// </summary>
        internal static IHDDocOrder ReadExamDocOrder(IDictionary r)
        {
            return new IHDDocOrder
            {
                strPatientID = S(r, "patient_id"),
                nVisitID = N(r, "visit_id"),
                nOrderNo = N(r, "order_no"),
                nOrderSubNo = N(r, "order_sub_no"),
                nStartStopIndicator = N(r, "start_stop_indicator"),
                dtStartDateTime = DT(r, "start_date_time"),
                eRepeatIndicator = E<IHDEnumOrderRepeatIndicator>(r, "repeat_indicator"),
                eOrderClass = E<IHDEnumOrderClass>(r, "order_class"),
                strOrderText = S(r, "order_text"),
                strOrderCode = S(r, "order_code"),
                dDosage = D(r, "dosage"),
                strDosageUnits = S(r, "dosage_units"),
                strAdministration = S(r, "administration"),
                nDuration = N(r, "duration"),
                strDurationUnits = S(r, "duration_units"),
                strFrequency = S(r, "frequency"),
                nFreqCounter = N(r, "freq_counter"),
                nFreqInterval = N(r, "freq_interval"),
                strFreqIntervalUnit = S(r, "freq_interval_unit"),
                strFreqDetail = S(r, "freq_detail"),
                strOrderingDept = S(r, "ordering_dept"),
                strDoctor = S(r, "doctor"),
                strNurse = S(r, "nurse"),
                eOrderStatus = E<IHDEnumOrderStatus>(r, "order_status"),
                dtEnterDateTime = DT(r, "enter_date_time"),
                dtProcessingDateTime = DT(r, "processing_date_time"),
                nDrugBillingAttr = N(r, "drug_billing_attr"),
                nBillingAttr = N(r, "billing_attr"),
                nOrderPrintIndicator = N(r, "order_print_indicator"),
                nRelatedOrderNo = N(r, "related_order_no"),
                nRelatedOrderSubNo = N(r, "related_order_sub_no"),
                dtOrderStartDateTime = DT(r, "order_start_date_time"),
                nQueryOrderNo = N(r, "query_order_no"),
                nQueryOrderSubNo = N(r, "query_order_sub_no"),
                strRelativeNO = S(r, "relative_no"),
                strPrintFlag = S(r, "print_flag"),
                strRelativeApplyType = S(r, "relative_apply_type"),
                eOrderPerformStatus = E<IHDEnumOrderPerformStatus>(r, "order_perform_status"),
                strOrderTypeName = S(r, "order_type_name")
            };
        }


        /// <summary>
        /// 新增医师医嘱
        /// </summary>
        public int InsertDoctorOrder(IHDDocOrder c)
        {
            return Execute(Sql("INSERT INTO doctor_orders (patient_id, visit_id, order_no, order_sub_no, start_stop_indicator, start_date_time, repeat_indicator, order_class, order_text, order_code, dosage,"
                + " dosage_units, administration, duration, duration_units, frequency, freq_counter, freq_interval, freq_interval_unit, freq_detail, ordering_dept, doctor,"
                + " nurse, order_status, enter_date_time, processing_date_time, drug_billing_attr, billing_attr, order_print_indicator, related_order_no,"
                + " related_order_sub_no, order_start_date_time, query_order_no, query_order_sub_no, relative_no, print_flag, relative_apply_type, order_perform_status,"
                + " order_type_name)"
                + " VALUES (:patient_id, :visit_id, :order_no, :order_sub_no, :start_stop_indicator, :start_date_time, :repeat_indicator, :order_class, :order_text, :order_code,"
                + " :dosage, :dosage_units, :administration, :duration, :duration_units, :frequency, :freq_counter, :freq_interval, :freq_interval_unit, :freq_detail,"
                + " :ordering_dept, :doctor, :nurse, :order_status, :enter_date_time, :processing_date_time, :drug_billing_attr, :billing_attr, :order_print_indicator,"
                + " :related_order_no, :related_order_sub_no, :order_start_date_time, :query_order_no, :query_order_sub_no, :relative_no, :print_flag,"
                + " :relative_apply_type, :order_perform_status, :order_type_name)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("order_no", c.nOrderNo).P("order_sub_no", c.nOrderSubNo)
                .P("start_stop_indicator", c.nStartStopIndicator).P("start_date_time", c.dtStartDateTime).P("repeat_indicator", c.eRepeatIndicator)
                .P("order_class", c.eOrderClass).P("order_text", c.strOrderText).P("order_code", c.strOrderCode).P("dosage", c.dDosage)
                .P("dosage_units", c.strDosageUnits).P("administration", c.strAdministration).P("duration", c.nDuration)
                .P("duration_units", c.strDurationUnits).P("frequency", c.strFrequency).P("freq_counter", c.nFreqCounter)
                .P("freq_interval", c.nFreqInterval).P("freq_interval_unit", c.strFreqIntervalUnit).P("freq_detail", c.strFreqDetail)
                .P("ordering_dept", c.strOrderingDept).P("doctor", c.strDoctor).P("nurse", c.strNurse).P("order_status", c.eOrderStatus)
                .P("enter_date_time", c.dtEnterDateTime).P("processing_date_time", c.dtProcessingDateTime).P("drug_billing_attr", c.nDrugBillingAttr)
                .P("billing_attr", c.nBillingAttr).P("order_print_indicator", c.nOrderPrintIndicator).P("related_order_no", c.nRelatedOrderNo)
                .P("related_order_sub_no", c.nRelatedOrderSubNo).P("order_start_date_time", c.dtOrderStartDateTime).P("query_order_no", c.nQueryOrderNo)
                .P("query_order_sub_no", c.nQueryOrderSubNo).P("relative_no", c.strRelativeNO).P("print_flag", c.strPrintFlag)
                .P("relative_apply_type", c.strRelativeApplyType).P("order_perform_status", c.eOrderPerformStatus).P("order_type_name", c.strOrderTypeName));
        }
    }
}
