using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class OrdersDAO
    {
        /// <summary>
        /// 删除一条医嘱（病人、住院次数、医嘱号、子号）
        /// </summary>
        public int DeleteOrder(IHDOrder clsOrder)
        {
            return Execute(Sql("DELETE FROM orders WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                .SetParam("patient_id", clsOrder.strPatientID).SetParam("visit_id", clsOrder.nVisitID).SetParam("order_no", clsOrder.nOrderNo).SetParam("order_sub_no", clsOrder.nOrderSubNo));
        }

        /// <summary>
        /// 写入一条医嘱
        /// </summary>
        public int InsertOrder(IHDOrder clsOrder)
        {
            return Execute(Sql("INSERT INTO orders (patient_id, visit_id, order_no, order_sub_no, repeat_indicator, order_class, order_text, order_code, dosage,"
                + " dosage_units, administration, start_date_time, stop_date_time, duration, duration_units, frequency, freq_counter, freq_interval,"
                + " freq_interval_unit, freq_detail, perform_schedule, perform_result, ordering_dept, doctor, stop_doctor, nurse, stop_nurse, enter_date_time,"
                + " stop_order_date_time, order_status, drug_billing_attr, billing_attr, last_perform_date_time, last_accting_date_time, order_type_name, hospital_id,"
                + " order_perform_status, query_order_no, query_order_sub_no) VALUES (:patient_id,"
                + " :visit_id, :order_no, :order_sub_no, :repeat_indicator, :order_class, :order_text, :order_code, :dosage, :dosage_units, :administration,"
                + " :start_date_time, :stop_date_time, :duration, :duration_units, :frequency, :freq_counter, :freq_interval, :freq_interval_unit, :freq_detail,"
                + " :perform_schedule, :perform_result, :ordering_dept, :doctor, :stop_doctor, :nurse, :stop_nurse, :enter_date_time, :stop_order_date_time,"
                + " :order_status, :drug_billing_attr, :billing_attr, :last_perform_date_time, :last_accting_date_time, :order_type_name, :hospital_id,"
                + " :order_perform_status, :query_order_no, :query_order_sub_no)")
                .SetParam("patient_id", clsOrder.strPatientID).SetParam("visit_id", clsOrder.nVisitID).SetParam("order_no", clsOrder.nOrderNo).SetParam("order_sub_no", clsOrder.nOrderSubNo)
                .SetParam("repeat_indicator", clsOrder.eRepeatIndicator).SetParam("order_class", clsOrder.eOrderClass).SetParam("order_text", clsOrder.strOrderText).SetParam("order_code", clsOrder.strOrderCode)
                .SetParam("dosage", clsOrder.dDosage).SetParam("dosage_units", clsOrder.strDosageUnits).SetParam("administration", clsOrder.strAdministration).SetParam("start_date_time", clsOrder.dtStartDateTime)
                .SetParam("stop_date_time", clsOrder.dtStopDateTime).SetParam("duration", clsOrder.nDuration).SetParam("duration_units", clsOrder.strDurationUnits).SetParam("frequency", clsOrder.strFrequency)
                .SetParam("freq_counter", clsOrder.nFreqCounter).SetParam("freq_interval", clsOrder.nFreqinterval).SetParam("freq_interval_unit", clsOrder.strFreqintervalUnit)
                .SetParam("freq_detail", clsOrder.strFreqDetail).SetParam("perform_schedule", clsOrder.strPerformSchedule).SetParam("perform_result", clsOrder.strPerformResult)
                .SetParam("ordering_dept", clsOrder.strOrderingDept).SetParam("doctor", clsOrder.strDoctor).SetParam("stop_doctor", clsOrder.strStopDoctor).SetParam("nurse", clsOrder.strNurse)
                .SetParam("stop_nurse", clsOrder.strStopNurse).SetParam("enter_date_time", clsOrder.dtEnterDateTime).SetParam("stop_order_date_time", clsOrder.dtStopOrderDateTime)
                .SetParam("order_status", clsOrder.eOrderStatus).SetParam("drug_billing_attr", clsOrder.nDrugBillingAttr).SetParam("billing_attr", clsOrder.nBillingAttr)
                .SetParam("last_perform_date_time", clsOrder.dtLastFerformDateTime).SetParam("last_accting_date_time", clsOrder.dtLastAcctingDateTime)
                .SetParam("order_type_name", clsOrder.strOrderTypeName).SetParam("hospital_id", clsOrder.strHospitalID).SetParam("order_perform_status", clsOrder.strOrderPerformStatus)
                .SetParam("query_order_no", clsOrder.nQueryOrderNo).SetParam("query_order_sub_no", clsOrder.nQueryOrderSubNo));
        }
    }
}
