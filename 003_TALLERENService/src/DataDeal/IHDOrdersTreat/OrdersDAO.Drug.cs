using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class OrdersDAO
    {
        /// <summary>
        /// 删除一条医嘱（病人、住院次数、医嘱号、子号）
        /// </summary>
        public int DeleteOrder(IHDOrder c)
        {
            return Execute(Sql("DELETE FROM orders WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("order_no", c.nOrderNo).P("order_sub_no", c.nOrderSubNo));
        }

        /// <summary>
        /// 写入一条医嘱
        /// </summary>
        public int InsertOrder(IHDOrder c)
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
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("order_no", c.nOrderNo).P("order_sub_no", c.nOrderSubNo)
                .P("repeat_indicator", c.eRepeatIndicator).P("order_class", c.eOrderClass).P("order_text", c.strOrderText).P("order_code", c.strOrderCode)
                .P("dosage", c.dDosage).P("dosage_units", c.strDosageUnits).P("administration", c.strAdministration).P("start_date_time", c.dtStartDateTime)
                .P("stop_date_time", c.dtStopDateTime).P("duration", c.nDuration).P("duration_units", c.strDurationUnits).P("frequency", c.strFrequency)
                .P("freq_counter", c.nFreqCounter).P("freq_interval", c.nFreqinterval).P("freq_interval_unit", c.strFreqintervalUnit)
                .P("freq_detail", c.strFreqDetail).P("perform_schedule", c.strPerformSchedule).P("perform_result", c.strPerformResult)
                .P("ordering_dept", c.strOrderingDept).P("doctor", c.strDoctor).P("stop_doctor", c.strStopDoctor).P("nurse", c.strNurse)
                .P("stop_nurse", c.strStopNurse).P("enter_date_time", c.dtEnterDateTime).P("stop_order_date_time", c.dtStopOrderDateTime)
                .P("order_status", c.eOrderStatus).P("drug_billing_attr", c.nDrugBillingAttr).P("billing_attr", c.nBillingAttr)
                .P("last_perform_date_time", c.dtLastFerformDateTime).P("last_accting_date_time", c.dtLastAcctingDateTime)
                .P("order_type_name", c.strOrderTypeName).P("hospital_id", c.strHospitalID).P("order_perform_status", c.strOrderPerformStatus)
                .P("query_order_no", c.nQueryOrderNo).P("query_order_sub_no", c.nQueryOrderSubNo));
        }
    }
}
