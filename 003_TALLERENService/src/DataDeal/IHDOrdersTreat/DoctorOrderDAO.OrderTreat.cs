using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class DoctorOrderDAO
    {
        internal static IHDDocOrder ReadDocOrder(IDictionary r)
        {
            IHDDocOrder c = new IHDDocOrder();
            c.strPatientID = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.nOrderNo = N(r, "order_no");
            c.nOrderSubNo = N(r, "order_sub_no");
            c.nStartStopIndicator = N(r, "start_stop_indicator");
            c.dtStartDateTime = DT(r, "start_date_time");
            c.eRepeatIndicator = E<IHDEnumOrderRepeatIndicator>(r, "repeat_indicator");
            c.eOrderClass = E<IHDEnumOrderClass>(r, "order_class");
            c.strOrderText = S(r, "order_text");
            c.strOrderCode = S(r, "order_code");
            c.dDosage = D(r, "dosage");
            c.strDosageUnits = S(r, "dosage_units");
            c.strAdministration = S(r, "administration");
            c.nDuration = N(r, "duration");
            c.strDurationUnits = S(r, "duration_units");
            c.strFrequency = S(r, "frequency");
            c.nFreqCounter = N(r, "freq_counter");
            c.nFreqInterval = N(r, "freq_interval");
            c.strFreqIntervalUnit = S(r, "freq_interval_unit");
            c.strFreqDetail = S(r, "freq_detail");
            c.strOrderingDept = S(r, "ordering_dept");
            c.strDoctor = S(r, "doctor");
            c.strNurse = S(r, "nurse");
            c.eOrderStatus = E<IHDEnumOrderStatus>(r, "order_status");
            c.dtEnterDateTime = DT(r, "enter_date_time");
            c.dtProcessingDateTime = DT(r, "processing_date_time");
            c.nDrugBillingAttr = N(r, "drug_billing_attr");
            c.nBillingAttr = N(r, "billing_attr");
            c.nOrderPrintIndicator = N(r, "order_print_indicator");
            c.nRelatedOrderNo = N(r, "related_order_no");
            c.nRelatedOrderSubNo = N(r, "related_order_sub_no");
            c.dtOrderStartDateTime = DT(r, "order_start_date_time");
            c.nQueryOrderNo = N(r, "query_order_no");
            c.nQueryOrderSubNo = N(r, "query_order_sub_no");
            c.strRelativeNO = S(r, "relative_no");
            c.strPrintFlag = S(r, "print_flag");
            c.strRelativeApplyType = S(r, "relative_apply_type");
            c.eOrderPerformStatus = E<IHDEnumOrderPerformStatus>(r, "order_perform_status");
            c.strOrderTypeName = S(r, "order_type_name");
            return c;
        }

        /// <summary>
        /// 按病人ID、就诊次、医嘱号（子医嘱号给出时再加子医嘱号）删除医师医嘱
        /// </summary>
        public int DeleteDoctorOrder(IHDDocOrder c)
        {
            ISQLQuery s = Sql("DELETE FROM doctor_orders WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no"
                + (c.nOrderSubNo != null ? " AND order_sub_no = :order_sub_no" : ""))
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("order_no", c.nOrderNo);
            if (c.nOrderSubNo != null) s.P("order_sub_no", c.nOrderSubNo);
            return Execute(s);
        }

        /// <summary>
        /// 按主键改写一条医师医嘱的全部字段
        /// </summary>
        public int UpdateDoctorOrder(IHDDocOrder c)
        {
            return Execute(Sql("UPDATE doctor_orders SET start_stop_indicator = :start_stop_indicator, start_date_time = :start_date_time, repeat_indicator = :repeat_indicator, order_class = :order_class, order_text = :order_text, order_code = :order_code, dosage = :dosage, dosage_units = :dosage_units, administration = :administration, duration = :duration, duration_units = :duration_units, frequency = :frequency, freq_counter = :freq_counter, freq_interval = :freq_interval, freq_interval_unit = :freq_interval_unit, freq_detail = :freq_detail, ordering_dept = :ordering_dept, doctor = :doctor, nurse = :nurse, order_status = :order_status, enter_date_time = :enter_date_time, processing_date_time = :processing_date_time, drug_billing_attr = :drug_billing_attr, billing_attr = :billing_attr, order_print_indicator = :order_print_indicator, related_order_no = :related_order_no, related_order_sub_no = :related_order_sub_no, order_start_date_time = :order_start_date_time, query_order_no = :query_order_no, query_order_sub_no = :query_order_sub_no, relative_no = :relative_no, print_flag = :print_flag, relative_apply_type = :relative_apply_type, order_perform_status = :order_perform_status, order_type_name = :order_type_name"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                .P("patient_id", c.strPatientID)
                .P("visit_id", c.nVisitID)
                .P("order_no", c.nOrderNo)
                .P("order_sub_no", c.nOrderSubNo)
                .P("start_stop_indicator", c.nStartStopIndicator)
                .P("start_date_time", c.dtStartDateTime)
                .P("repeat_indicator", c.eRepeatIndicator)
                .P("order_class", c.eOrderClass)
                .P("order_text", c.strOrderText)
                .P("order_code", c.strOrderCode)
                .P("dosage", c.dDosage)
                .P("dosage_units", c.strDosageUnits)
                .P("administration", c.strAdministration)
                .P("duration", c.nDuration)
                .P("duration_units", c.strDurationUnits)
                .P("frequency", c.strFrequency)
                .P("freq_counter", c.nFreqCounter)
                .P("freq_interval", c.nFreqInterval)
                .P("freq_interval_unit", c.strFreqIntervalUnit)
                .P("freq_detail", c.strFreqDetail)
                .P("ordering_dept", c.strOrderingDept)
                .P("doctor", c.strDoctor)
                .P("nurse", c.strNurse)
                .P("order_status", c.eOrderStatus)
                .P("enter_date_time", c.dtEnterDateTime)
                .P("processing_date_time", c.dtProcessingDateTime)
                .P("drug_billing_attr", c.nDrugBillingAttr)
                .P("billing_attr", c.nBillingAttr)
                .P("order_print_indicator", c.nOrderPrintIndicator)
                .P("related_order_no", c.nRelatedOrderNo)
                .P("related_order_sub_no", c.nRelatedOrderSubNo)
                .P("order_start_date_time", c.dtOrderStartDateTime)
                .P("query_order_no", c.nQueryOrderNo)
                .P("query_order_sub_no", c.nQueryOrderSubNo)
                .P("relative_no", c.strRelativeNO)
                .P("print_flag", c.strPrintFlag)
                .P("relative_apply_type", c.strRelativeApplyType)
                .P("order_perform_status", c.eOrderPerformStatus)
                .P("order_type_name", c.strOrderTypeName));
        }

        /// <summary>
        /// 医师医嘱是否存在（状态给出时按状态），返回查到的条数
        /// </summary>
        public int ExistDocOrder(IHDExistOrderQry q, ref bool bExists)
        {
            return new OrdersDAO(m_clsSession).ExistOrder("doctor_orders", q, ref bExists);
        }

        /// <summary>
        /// 新的医师医嘱序号（序列 doctor_orders_serial_no_seq）
        /// </summary>
        public int FetchNewDocOrderSerialNo(ref long lSerialNo)
        {
            return new OrdersDAO(m_clsSession).FetchNewOrderSerialNo("doctor_orders", ref lSerialNo);
        }

        /// <summary>
        /// 病人某药品（医嘱代码）的医师医嘱条数，长期/临时给出时再按之
        /// </summary>
        public int GetHuanyaoCount(string strPatientId, int? nVisitId, int? nRepeatIndicator, string strOrderCode, ref int nOrderCount)
        {
            StringBuilder sb = new StringBuilder("SELECT COUNT(*) FROM doctor_orders WHERE patient_id = :patient_id AND order_code = :order_code");
            if (nVisitId != null) sb.Append(" AND visit_id = :visit_id");
            if (nRepeatIndicator != null) sb.Append(" AND repeat_indicator = :repeat_indicator");
            ISQLQuery s = Sql(sb.ToString()).P("patient_id", strPatientId).P("order_code", strOrderCode);
            if (nVisitId != null) s.P("visit_id", nVisitId);
            if (nRepeatIndicator != null) s.P("repeat_indicator", nRepeatIndicator);
            nOrderCount = System.Convert.ToInt32(Scalar(s));
            return nOrderCount;
        }

        /// <summary>
        /// 病人本次住院最大的医师医嘱号（无医嘱为 0），返回病人本次的医师医嘱条数
        /// </summary>
        public int GetPatMaxDocOrderNo(string strPatID, int nVisitID, ref int nOrderNo)
        {
            IDictionary r = Select(Sql("SELECT COALESCE(MAX(order_no), 0) AS max_no, COUNT(*) AS cnt FROM doctor_orders WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("patient_id", strPatID).P("visit_id", nVisitID))[0];
            nOrderNo = N(r, "max_no").Value;
            return N(r, "cnt").Value;
        }

        /// <summary>
        /// 把医嘱记入本事务的临时医嘱表（提交时清空），供计价查询按医嘱取项目与价格
        /// </summary>
        public int InsertDocOrderTemp(IHDDocOrder c)
        {
            Execute(Sql("CREATE TEMP TABLE IF NOT EXISTS doctor_orders_temp (patient_id varchar, visit_id integer, order_no integer, order_sub_no integer,"
                + " order_class integer, order_text varchar, order_code varchar, administration varchar) ON COMMIT DELETE ROWS"));
            return Execute(Sql("INSERT INTO doctor_orders_temp (patient_id, visit_id, order_no, order_sub_no, order_class, order_text, administration)"
                + " VALUES (:patient_id, :visit_id, :order_no, :order_sub_no, :order_class, :order_text, :administration)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("order_no", c.nOrderNo).P("order_sub_no", c.nOrderSubNo)
                .P("order_class", c.eOrderClass).P("order_text", c.strOrderText).P("administration", c.strAdministration));
        }

        /// <summary>
        /// 巡视卡：病区在院病人的医师医嘱（按长期/临时、途径、开始日期范围）
        /// </summary>
        public int SearchPatrolCardList(IHDOrderLabelQry q, ref IHDOrderLabelInfoList list)
        {
            StringBuilder sb = new StringBuilder("SELECT o.*, m.name, h.bed_no, h.diagnosis, h.nursing_class, d.dept_name"
                + " FROM doctor_orders o JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = o.patient_id LEFT JOIN dept_dict d ON d.dept_code = h.dept_code WHERE 1 = 1");
            if (q.strWardCode != null) sb.Append(" AND h.ward_code = :ward_code");
            if (q.clsRepeatIndicator != null && q.clsRepeatIndicator.Count > 0) sb.Append(" AND o.repeat_indicator IN (:repeats)");
            if (q.listAdministration != null && q.listAdministration.Count > 0) sb.Append(" AND o.administration IN (:admins)");
            if (q.dtStartDate != null) sb.Append(" AND o.start_date_time >= :start_date");
            if (q.dtEndDate != null) sb.Append(" AND o.start_date_time <= :end_date");
            ISQLQuery s = Sql(sb.Append(" ORDER BY h.bed_no, o.order_no, o.order_sub_no").ToString());
            if (q.strWardCode != null) s.P("ward_code", q.strWardCode);
            if (q.clsRepeatIndicator != null && q.clsRepeatIndicator.Count > 0) s.SetParameterList("repeats", q.clsRepeatIndicator.Select(e => (int)e).ToList());
            if (q.listAdministration != null && q.listAdministration.Count > 0) s.SetParameterList("admins", q.listAdministration);
            if (q.dtStartDate != null) s.P("start_date", q.dtStartDate);
            if (q.dtEndDate != null) s.P("end_date", q.dtEndDate);
            return Fill(list, s, r => new IHDOrderLabelInfo
            {
                strPatientID = S(r, "patient_id"), nVisitID = N(r, "visit_id"), nOrderNo = N(r, "order_no"), nOrderSubNo = N(r, "order_sub_no"),
                eOrderRepeatIndicator = E<IHDEnumOrderRepeatIndicator>(r, "repeat_indicator"), strOrderText = S(r, "order_text"),
                dDosage = D(r, "dosage"), strDosageUnits = S(r, "dosage_units"), strFrequency = S(r, "frequency"),
                nFreqCounter = N(r, "freq_counter"), nFreqInterval = N(r, "freq_interval"), strFreqIntervalUnits = S(r, "freq_interval_unit"),
                eOrderStatus = E<IHDEnumOrderStatus>(r, "order_status"), strPatientName = S(r, "name"), nBedNo = N(r, "bed_no"),
                strDeptName = S(r, "dept_name"), strAdministration = S(r, "administration"), dtStartDate = DT(r, "start_date_time"),
                strDiagnosis = S(r, "diagnosis"), eNursingClass = E<IHDEnumNursingClass>(r, "nursing_class")
            });
        }

        /// <summary>
        /// 医保对照：按费别、项目类别与代码（规格给出时再按规格）查医保项目
        /// </summary>
        public int SearchInsuranceInfo(IHDInsuranceQuery q, ref IHDInsuranceResult c)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM insurance_vs_item WHERE item_class = :item_class AND item_code = :item_code");
            if (q.strChargeType != null) sb.Append(" AND charge_type = :charge_type");
            if (q.strItemSpec != null) sb.Append(" AND item_spec = :item_spec");
            ISQLQuery s = Sql(sb.ToString()).P("item_class", q.strItemClass).P("item_code", q.strItemCode);
            if (q.strChargeType != null) s.P("charge_type", q.strChargeType);
            if (q.strItemSpec != null) s.P("item_spec", q.strItemSpec);
            IList<IDictionary> list = Select(s);
            if (list.Count > 0)
            {
                IDictionary r = list[0];
                c.strInsureCode = S(r, "insure_code");
                c.strInsureName = S(r, "insure_name");
                c.strFeeGrade = S(r, "fee_grade");
                c.strFeeRatio = S(r, "fee_ratio");
                c.strMemo = S(r, "memo");
            }
            return list.Count;
        }
    }
}
