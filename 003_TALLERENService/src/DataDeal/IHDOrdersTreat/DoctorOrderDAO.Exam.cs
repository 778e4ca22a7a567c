using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class DoctorOrderDAO
    {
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
