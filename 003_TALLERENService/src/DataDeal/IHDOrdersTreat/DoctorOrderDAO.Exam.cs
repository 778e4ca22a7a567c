using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class DoctorOrderDAO
    {
        /// <summary>
        /// 新增医师医嘱
        /// </summary>
        public int InsertDoctorOrder(IHDDocOrder clsDocOrder)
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
                .SetParam("patient_id", clsDocOrder.strPatientID).SetParam("visit_id", clsDocOrder.nVisitID).SetParam("order_no", clsDocOrder.nOrderNo).SetParam("order_sub_no", clsDocOrder.nOrderSubNo)
                .SetParam("start_stop_indicator", clsDocOrder.nStartStopIndicator).SetParam("start_date_time", clsDocOrder.dtStartDateTime).SetParam("repeat_indicator", clsDocOrder.eRepeatIndicator)
                .SetParam("order_class", clsDocOrder.eOrderClass).SetParam("order_text", clsDocOrder.strOrderText).SetParam("order_code", clsDocOrder.strOrderCode).SetParam("dosage", clsDocOrder.dDosage)
                .SetParam("dosage_units", clsDocOrder.strDosageUnits).SetParam("administration", clsDocOrder.strAdministration).SetParam("duration", clsDocOrder.nDuration)
                .SetParam("duration_units", clsDocOrder.strDurationUnits).SetParam("frequency", clsDocOrder.strFrequency).SetParam("freq_counter", clsDocOrder.nFreqCounter)
                .SetParam("freq_interval", clsDocOrder.nFreqInterval).SetParam("freq_interval_unit", clsDocOrder.strFreqIntervalUnit).SetParam("freq_detail", clsDocOrder.strFreqDetail)
                .SetParam("ordering_dept", clsDocOrder.strOrderingDept).SetParam("doctor", clsDocOrder.strDoctor).SetParam("nurse", clsDocOrder.strNurse).SetParam("order_status", clsDocOrder.eOrderStatus)
                .SetParam("enter_date_time", clsDocOrder.dtEnterDateTime).SetParam("processing_date_time", clsDocOrder.dtProcessingDateTime).SetParam("drug_billing_attr", clsDocOrder.nDrugBillingAttr)
                .SetParam("billing_attr", clsDocOrder.nBillingAttr).SetParam("order_print_indicator", clsDocOrder.nOrderPrintIndicator).SetParam("related_order_no", clsDocOrder.nRelatedOrderNo)
                .SetParam("related_order_sub_no", clsDocOrder.nRelatedOrderSubNo).SetParam("order_start_date_time", clsDocOrder.dtOrderStartDateTime).SetParam("query_order_no", clsDocOrder.nQueryOrderNo)
                .SetParam("query_order_sub_no", clsDocOrder.nQueryOrderSubNo).SetParam("relative_no", clsDocOrder.strRelativeNO).SetParam("print_flag", clsDocOrder.strPrintFlag)
                .SetParam("relative_apply_type", clsDocOrder.strRelativeApplyType).SetParam("order_perform_status", clsDocOrder.eOrderPerformStatus).SetParam("order_type_name", clsDocOrder.strOrderTypeName));
        }
    }
}
