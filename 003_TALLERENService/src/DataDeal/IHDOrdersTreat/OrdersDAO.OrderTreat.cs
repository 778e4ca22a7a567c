using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class OrdersDAO
    {
        internal static IHDOrder FillOrder(IDictionary r, IHDOrder c)
        {
            c.strOrderPerformStatus = S(r, "order_perform_status");
            c.strHospitalID = S(r, "hospital_id");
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
            c.strStopDoctor = S(r, "stop_doctor");
            c.strNurse = S(r, "nurse");
            c.strStopNurse = S(r, "stop_nurse");
            c.dtEnterDateTime = DT(r, "enter_date_time");
            c.dtStopOrderDateTime = DT(r, "stop_order_date_time");
            c.eOrderStatus = E<IHDEnumOrderStatus>(r, "order_status");
            c.nDrugBillingAttr = N(r, "drug_billing_attr");
            c.nBillingAttr = N(r, "billing_attr");
            c.dtLastFerformDateTime = DT(r, "last_perform_date_time");
            c.dtLastAcctingDateTime = DT(r, "last_accting_date_time");
            c.nQueryOrderNo = N(r, "query_order_no");
            c.nQueryOrderSubNo = N(r, "query_order_sub_no");
            c.strOrderTypeName = S(r, "order_type_name");
            return c;
        }

        /// <summary>
        /// 医嘱号列表的条件：每项按其给出的病人ID、就诊次、医嘱号、子医嘱号相与，各项相或
        /// </summary>
        private static void AppendOrderNos(StringBuilder sb, IHDOrderNoAndOrderSubNoList list, string strAlias)
        {
            List<string> listOr = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                List<string> listAnd = new List<string>();
                if (list[i].strPatientId != null) listAnd.Add(strAlias + "patient_id = :np" + i);
                if (list[i].nVisitId != null) listAnd.Add(strAlias + "visit_id = :nv" + i);
                if (list[i].nOrderNo != null) listAnd.Add(strAlias + "order_no = :no" + i);
                if (list[i].nOrderSubNo != null) listAnd.Add(strAlias + "order_sub_no = :ns" + i);
                listOr.Add(listAnd.Count == 0 ? "1 = 1" : "(" + string.Join(" AND ", listAnd) + ")");
            }
            sb.Append(" AND (" + string.Join(" OR ", listOr) + ")");
        }

        private static void SetOrderNos(ISQLQuery s, IHDOrderNoAndOrderSubNoList list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].strPatientId != null) s.P("np" + i, list[i].strPatientId);
                if (list[i].nVisitId != null) s.P("nv" + i, list[i].nVisitId);
                if (list[i].nOrderNo != null) s.P("no" + i, list[i].nOrderNo);
                if (list[i].nOrderSubNo != null) s.P("ns" + i, list[i].nOrderSubNo);
            }
        }

        /// <summary>
        /// 医嘱是否存在（状态给出时按状态），返回查到的条数
        /// </summary>
        public int ExistOrder(IHDExistOrderQry q, ref bool bExists)
        {
            return ExistOrder("orders", q, ref bExists);
        }

        /// <summary>
        /// 医嘱表 strTable（orders 或 doctor_orders）中的医嘱是否存在（状态给出时按状态），返回查到的条数
        /// </summary>
        internal int ExistOrder(string strTable, IHDExistOrderQry q, ref bool bExists)
        {
            StringBuilder sb = new StringBuilder("SELECT COUNT(*) FROM " + strTable + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no");
            if (q.nOrderSubNo != null) sb.Append(" AND order_sub_no = :order_sub_no");
            if (q.eOrderStatus != null) sb.Append(" AND order_status = :order_status");
            ISQLQuery s = Sql(sb.ToString()).P("patient_id", q.strPatientID).P("visit_id", q.nVisitID).P("order_no", q.nOrderNo);
            if (q.nOrderSubNo != null) s.P("order_sub_no", q.nOrderSubNo);
            if (q.eOrderStatus != null) s.P("order_status", q.eOrderStatus);
            int nCount = System.Convert.ToInt32(Scalar(s));
            bExists = nCount > 0;
            return nCount;
        }

        /// <summary>
        /// 新的医嘱序号（序列 orders_serial_no_seq）
        /// </summary>
        public int FetchNewOrderSerialNo(ref long lSerialNo)
        {
            return FetchNewOrderSerialNo("orders", ref lSerialNo);
        }

        /// <summary>
        /// 医嘱表 strTable（orders 或 doctor_orders）的新序号（序列 strTable_serial_no_seq）
        /// </summary>
        internal int FetchNewOrderSerialNo(string strTable, ref long lSerialNo)
        {
            lSerialNo = NextVal(strTable + "_serial_no_seq");
            return 1;
        }

        /// <summary>
        /// 频次（途径给出时再按途径）的缺省执行时间，取序号最小的一条
        /// </summary>
        public int GetDefautSchedule(string strFreqDesc, string strAdministration, ref string strDefautSchedule)
        {
            ISQLQuery s = Sql("SELECT defaut_schedule FROM perform_default_schedule WHERE freq_desc = :freq_desc"
                + (strAdministration != null ? " AND administration = :administration" : "") + " ORDER BY serial_no")
                .P("freq_desc", strFreqDesc);
            if (strAdministration != null) s.P("administration", strAdministration);
            IList list = s.List();
            if (list.Count > 0)
            {
                strDefautSchedule = list[0] as string;
            }
            return list.Count;
        }

        /// <summary>
        /// 全部缺省执行时间
        /// </summary>
        public int GetDefautSchedule(ref IHDPerfromDefautScheduleList list)
        {
            return Fill(list, Sql("SELECT * FROM perform_default_schedule ORDER BY serial_no"), r => new IHDPerfromDefautSchedule
            {
                nSerialNo = N(r, "serial_no"), strFreqDesc = S(r, "freq_desc"), strAdministration = S(r, "administration"), strDefautSchedule = S(r, "defaut_schedule")
            });
        }

        /// <summary>
        /// 病人本次住院最大的医嘱号（无医嘱为 0），返回病人本次的医嘱条数
        /// </summary>
        public int GetPatMaxOrderNo(string strPatID, int nVisitID, ref int nOrderNo)
        {
            IDictionary r = Select(Sql("SELECT COALESCE(MAX(order_no), 0) AS max_no, COUNT(*) AS cnt FROM orders WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("patient_id", strPatID).P("visit_id", nVisitID))[0];
            nOrderNo = N(r, "max_no").Value;
            return N(r, "cnt").Value;
        }

        /// <summary>
        /// 病人本次住院的医嘱条数（状态、长期/临时列表给出时按之）
        /// </summary>
        public int GetPatOrderCount(string strPatID, int nVisitID, IHDOrderStatusList listStatus, IHDOrderRepeatIndicatorList listRepeat, ref int nCount)
        {
            StringBuilder sb = new StringBuilder("SELECT COUNT(*) FROM orders WHERE patient_id = :patient_id AND visit_id = :visit_id");
            if (listStatus != null && listStatus.Count > 0) sb.Append(" AND order_status IN (:statuses)");
            if (listRepeat != null && listRepeat.Count > 0) sb.Append(" AND repeat_indicator IN (:repeats)");
            ISQLQuery s = Sql(sb.ToString()).P("patient_id", strPatID).P("visit_id", nVisitID);
            if (listStatus != null && listStatus.Count > 0) s.SetParameterList("statuses", listStatus.Select(e => (int)e).ToList());
            if (listRepeat != null && listRepeat.Count > 0) s.SetParameterList("repeats", listRepeat.Select(e => (int)e).ToList());
            nCount = System.Convert.ToInt32(Scalar(s));
            return nCount;
        }

        /// <summary>
        /// 按主键改写医嘱的全部字段
        /// </summary>
        public int UpdateOrderWithOut(IHDOrder c)
        {
            return Execute(Sql("UPDATE orders SET order_perform_status = :order_perform_status, hospital_id = :hospital_id, repeat_indicator = :repeat_indicator, order_class = :order_class, order_text = :order_text, order_code = :order_code, dosage = :dosage, dosage_units = :dosage_units, administration = :administration, start_date_time = :start_date_time, stop_date_time = :stop_date_time, duration = :duration, duration_units = :duration_units, frequency = :frequency, freq_counter = :freq_counter, freq_interval = :freq_interval, freq_interval_unit = :freq_interval_unit, freq_detail = :freq_detail, perform_schedule = :perform_schedule, perform_result = :perform_result, ordering_dept = :ordering_dept, doctor = :doctor, stop_doctor = :stop_doctor, nurse = :nurse, stop_nurse = :stop_nurse, enter_date_time = :enter_date_time, stop_order_date_time = :stop_order_date_time, order_status = :order_status, drug_billing_attr = :drug_billing_attr, billing_attr = :billing_attr, last_perform_date_time = :last_perform_date_time, last_accting_date_time = :last_accting_date_time, query_order_no = :query_order_no, query_order_sub_no = :query_order_sub_no, order_type_name = :order_type_name"
                + " WHERE order_no = :order_no AND order_sub_no = :order_sub_no AND patient_id = :patient_id AND visit_id = :visit_id")
                .P("order_perform_status", c.strOrderPerformStatus)
                .P("hospital_id", c.strHospitalID)
                .P("order_no", c.nOrderNo)
                .P("order_sub_no", c.nOrderSubNo)
                .P("patient_id", c.strPatientID)
                .P("visit_id", c.nVisitID)
                .P("repeat_indicator", c.eRepeatIndicator)
                .P("order_class", c.eOrderClass)
                .P("order_text", c.strOrderText)
                .P("order_code", c.strOrderCode)
                .P("dosage", c.dDosage)
                .P("dosage_units", c.strDosageUnits)
                .P("administration", c.strAdministration)
                .P("start_date_time", c.dtStartDateTime)
                .P("stop_date_time", c.dtStopDateTime)
                .P("duration", c.nDuration)
                .P("duration_units", c.strDurationUnits)
                .P("frequency", c.strFrequency)
                .P("freq_counter", c.nFreqCounter)
                .P("freq_interval", c.nFreqinterval)
                .P("freq_interval_unit", c.strFreqintervalUnit)
                .P("freq_detail", c.strFreqDetail)
                .P("perform_schedule", c.strPerformSchedule)
                .P("perform_result", c.strPerformResult)
                .P("ordering_dept", c.strOrderingDept)
                .P("doctor", c.strDoctor)
                .P("stop_doctor", c.strStopDoctor)
                .P("nurse", c.strNurse)
                .P("stop_nurse", c.strStopNurse)
                .P("enter_date_time", c.dtEnterDateTime)
                .P("stop_order_date_time", c.dtStopOrderDateTime)
                .P("order_status", c.eOrderStatus)
                .P("drug_billing_attr", c.nDrugBillingAttr)
                .P("billing_attr", c.nBillingAttr)
                .P("last_perform_date_time", c.dtLastFerformDateTime)
                .P("last_accting_date_time", c.dtLastAcctingDateTime)
                .P("query_order_no", c.nQueryOrderNo)
                .P("query_order_sub_no", c.nQueryOrderSubNo)
                .P("order_type_name", c.strOrderTypeName));
        }

        /// <summary>
        /// 停医嘱：写停止护士、医生、停止时间与停医嘱时间
        /// </summary>
        public int UpdateStopOrder(IHDOrder c)
        {
            return Execute(Sql("UPDATE orders SET stop_nurse = :stop_nurse, stop_doctor = :stop_doctor, stop_date_time = :stop_date_time, stop_order_date_time = :stop_order_date_time"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                .P("stop_nurse", c.strStopNurse).P("stop_doctor", c.strStopDoctor).P("stop_date_time", c.dtStopDateTime).P("stop_order_date_time", c.dtStopOrderDateTime)
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("order_no", c.nOrderNo).P("order_sub_no", c.nOrderSubNo));
        }

        /// <summary>
        /// 医嘱执行：写执行状态、执行结果与最后执行时间
        /// </summary>
        public int UpdateOrderPerform(IHDOrder c)
        {
            return Execute(Sql("UPDATE orders SET order_perform_status = :order_perform_status, perform_result = :perform_result, last_perform_date_time = :last_perform_date_time"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                .P("order_perform_status", c.strOrderPerformStatus).P("perform_result", c.strPerformResult).P("last_perform_date_time", c.dtLastFerformDateTime)
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("order_no", c.nOrderNo).P("order_sub_no", c.nOrderSubNo));
        }

        /// <summary>
        /// 写医嘱的打印标志 3
        /// </summary>
        public int UpdateOrderPrintFlag3(IHDOrderLabelInfo c)
        {
            return Execute(Sql("UPDATE orders SET print_flag3 = :print_flag3"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                .P("print_flag3", c.strPrintFlag3)
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("order_no", c.nOrderNo).P("order_sub_no", c.nOrderSubNo));
        }

        /// <summary>
        /// 查医师医嘱：病人、就诊次、长期/临时、类别、状态、起止标志、序号与医嘱号列表
        /// </summary>
        public int SearchDoctorOrderList(IHDDocOrderQry q, ref IHDDocOrderList list)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM doctor_orders WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (q.clsListRepeatIndicator != null && q.clsListRepeatIndicator.Count > 0) sb.Append(" AND repeat_indicator IN (:repeats)");
            if (q.clsListOrderClass != null && q.clsListOrderClass.Count > 0) sb.Append(" AND order_class IN (:classes)");
            if (q.clsListOrderStatus != null && q.clsListOrderStatus.Count > 0) sb.Append(" AND order_status IN (:statuses)");
            if (q.nStartStopIndicator != null) sb.Append(" AND start_stop_indicator = :start_stop_indicator");
            if (q.lSerialNo != null) sb.Append(" AND serial_no = :serial_no");
            if (q.lRelatedOrderSerialNo != null) sb.Append(" AND related_order_serial_no = :related_order_serial_no");
            if (q.clsListOrderNoAndOrderSubNo != null && q.clsListOrderNoAndOrderSubNo.Count > 0) AppendOrderNos(sb, q.clsListOrderNoAndOrderSubNo, "");
            if (q.clsListRelatedOrderNoAndOrderSubNo != null && q.clsListRelatedOrderNoAndOrderSubNo.Count > 0)
            {
                List<string> listOr = new List<string>();
                for (int i = 0; i < q.clsListRelatedOrderNoAndOrderSubNo.Count; i++)
                {
                    listOr.Add("(patient_id = :rp" + i + " AND visit_id = :rv" + i + " AND related_order_no = :ro" + i + " AND related_order_sub_no = :rs" + i + ")");
                }
                sb.Append(" AND (" + string.Join(" OR ", listOr) + ")");
            }
            ISQLQuery s = Sql(sb.Append(" ORDER BY patient_id, visit_id, order_no, order_sub_no").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.clsListRepeatIndicator != null && q.clsListRepeatIndicator.Count > 0) s.SetParameterList("repeats", q.clsListRepeatIndicator.Select(e => (int)e).ToList());
            if (q.clsListOrderClass != null && q.clsListOrderClass.Count > 0) s.SetParameterList("classes", q.clsListOrderClass.Select(e => (int)e).ToList());
            if (q.clsListOrderStatus != null && q.clsListOrderStatus.Count > 0) s.SetParameterList("statuses", q.clsListOrderStatus.Select(e => (int)e).ToList());
            if (q.nStartStopIndicator != null) s.P("start_stop_indicator", q.nStartStopIndicator);
            if (q.lSerialNo != null) s.P("serial_no", q.lSerialNo);
            if (q.lRelatedOrderSerialNo != null) s.P("related_order_serial_no", q.lRelatedOrderSerialNo);
            if (q.clsListOrderNoAndOrderSubNo != null && q.clsListOrderNoAndOrderSubNo.Count > 0) SetOrderNos(s, q.clsListOrderNoAndOrderSubNo);
            if (q.clsListRelatedOrderNoAndOrderSubNo != null)
            {
                for (int i = 0; i < q.clsListRelatedOrderNoAndOrderSubNo.Count; i++)
                {
                    IHDOrderNoAndOrderSubNo o = q.clsListRelatedOrderNoAndOrderSubNo[i];
                    s.P("rp" + i, o.strPatientId).P("rv" + i, o.nVisitId).P("ro" + i, o.nOrderNo).P("rs" + i, o.nOrderSubNo);
                }
            }
            return Fill(list, s, r => DoctorOrderDAO.ReadDocOrder(r));
        }

        /// <summary>
        /// 病区待执行医嘱：新开（状态 NEW）或新停（状态 STOP），按床标号、长期/临时
        /// </summary>
        public int SearchExecuteOrderList(IHDExecuteOrderQry q, ref IHDExecuteOrderList list)
        {
            StringBuilder sb = new StringBuilder("SELECT o.*, m.name, b.bed_label, h.billing_date_time FROM orders o"
                + " JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = o.patient_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no WHERE 1 = 1");
            if (q.strWardCode != null) sb.Append(" AND h.ward_code = :ward_code");
            if (q.strBedLabel != null) sb.Append(" AND b.bed_label = :bed_label");
            if (q.eListRepeatIndicator != null && q.eListRepeatIndicator.Count > 0) sb.Append(" AND o.repeat_indicator IN (:repeats)");
            List<int> listStatus = new List<int>();
            if (q.eLIstExecuteOrderType != null)
            {
                foreach (IHDEnumExecuteOrderType e in q.eLIstExecuteOrderType)
                {
                    listStatus.Add((int)(e == IHDEnumExecuteOrderType.NEW_STOP ? IHDEnumOrderStatus.STOP : IHDEnumOrderStatus.NEW));
                }
            }
            if (listStatus.Count > 0) sb.Append(" AND o.order_status IN (:statuses)");
            ISQLQuery s = Sql(sb.Append(" ORDER BY h.bed_no, o.order_no, o.order_sub_no").ToString());
            if (q.strWardCode != null) s.P("ward_code", q.strWardCode);
            if (q.strBedLabel != null) s.P("bed_label", q.strBedLabel);
            if (q.eListRepeatIndicator != null && q.eListRepeatIndicator.Count > 0) s.SetParameterList("repeats", q.eListRepeatIndicator.Select(e => (int)e).ToList());
            if (listStatus.Count > 0) s.SetParameterList("statuses", listStatus);
            return Fill(list, s, r =>
            {
                IHDExecuteOrder c = (IHDExecuteOrder)FillOrder(r, new IHDExecuteOrder());
                c.strName = S(r, "name");
                c.strBedLabel = S(r, "bed_label");
                c.dtBillingDateTime = DT(r, "billing_date_time");
                return c;
            });
        }

        /// <summary>
        /// 医嘱标签：病区在院病人的医嘱（按长期/临时、途径；按日期时取开始时间在范围内的，按打印标志 1 时取未打印的）
        /// </summary>
        public int SearchOrderLabelList(IHDOrderLabelQry q, ref IHDOrderLabelInfoList list)
        {
            StringBuilder sb = new StringBuilder("SELECT o.*, m.name, h.bed_no, h.diagnosis, h.nursing_class, d.dept_name FROM orders o"
                + " JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = o.patient_id LEFT JOIN dept_dict d ON d.dept_code = h.dept_code WHERE 1 = 1");
            if (q.strWardCode != null) sb.Append(" AND h.ward_code = :ward_code");
            if (q.clsRepeatIndicator != null && q.clsRepeatIndicator.Count > 0) sb.Append(" AND o.repeat_indicator IN (:repeats)");
            if (q.listAdministration != null && q.listAdministration.Count > 0) sb.Append(" AND o.administration IN (:admins)");
            if (q.bSearchByDate && q.dtStartDate != null) sb.Append(" AND o.start_date_time >= :start_date");
            if (q.bSearchByDate && q.dtEndDate != null) sb.Append(" AND o.start_date_time <= :end_date");
            if (q.bSearchByPrintFlag1) sb.Append(" AND o.print_flag1 IS NULL");
            ISQLQuery s = Sql(sb.Append(" ORDER BY h.bed_no, o.order_no, o.order_sub_no").ToString());
            if (q.strWardCode != null) s.P("ward_code", q.strWardCode);
            if (q.clsRepeatIndicator != null && q.clsRepeatIndicator.Count > 0) s.SetParameterList("repeats", q.clsRepeatIndicator.Select(e => (int)e).ToList());
            if (q.listAdministration != null && q.listAdministration.Count > 0) s.SetParameterList("admins", q.listAdministration);
            if (q.bSearchByDate && q.dtStartDate != null) s.P("start_date", q.dtStartDate);
            if (q.bSearchByDate && q.dtEndDate != null) s.P("end_date", q.dtEndDate);
            return Fill(list, s, r => new IHDOrderLabelInfo
            {
                strPatientID = S(r, "patient_id"), nVisitID = N(r, "visit_id"), nOrderNo = N(r, "order_no"), nOrderSubNo = N(r, "order_sub_no"),
                eOrderRepeatIndicator = E<IHDEnumOrderRepeatIndicator>(r, "repeat_indicator"), strOrderText = S(r, "order_text"),
                dDosage = D(r, "dosage"), strDosageUnits = S(r, "dosage_units"), strFrequency = S(r, "frequency"),
                nFreqCounter = N(r, "freq_counter"), nFreqInterval = N(r, "freq_interval"), strFreqIntervalUnits = S(r, "freq_interval_unit"),
                eOrderStatus = E<IHDEnumOrderStatus>(r, "order_status"), strPatientName = S(r, "name"), nBedNo = N(r, "bed_no"),
                strDeptName = S(r, "dept_name"), strAdministration = S(r, "administration"), strPerformSchedule = S(r, "perform_schedule"),
                strPrintFlag1 = S(r, "print_flag1"), strPrintFlag3 = S(r, "print_flag3"), dtStartDate = DT(r, "start_date_time"),
                strDiagnosis = S(r, "diagnosis"), eNursingClass = E<IHDEnumNursingClass>(r, "nursing_class")
            });
        }

        /// <summary>
        /// 查医嘱：状态、类别、长期/临时、医嘱内容、开始时间范围、计价属性、是否执行过与医嘱号列表
        /// </summary>
        public int SearchOrderList(IHDOrderQry q, ref IHDOrderList list)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM orders WHERE 1 = 1");
            if (q.clsListOrderStatus != null && q.clsListOrderStatus.Count > 0) sb.Append(" AND order_status IN (:statuses)");
            if (q.clsListOrderClass != null && q.clsListOrderClass.Count > 0) sb.Append(" AND order_class IN (:classes)");
            if (q.eListRepeatIndicator != null && q.eListRepeatIndicator.Count > 0) sb.Append(" AND repeat_indicator IN (:repeats)");
            if (q.strOrderText != null) sb.Append(" AND order_text = :order_text");
            if (q.dtStartDateTimeFrom != null) sb.Append(" AND start_date_time >= :start_from");
            if (q.dtStartDateTimeTo != null) sb.Append(" AND start_date_time <= :start_to");
            if (q.clsListBillingAttr != null && q.clsListBillingAttr.Count > 0) sb.Append(" AND billing_attr IN (:billing_attrs)");
            if (q.bHasLastPerformDateTime != null) sb.Append(q.bHasLastPerformDateTime.Value ? " AND last_perform_date_time IS NOT NULL" : " AND last_perform_date_time IS NULL");
            if (q.clsListOrderNoAndOrderSubNo != null && q.clsListOrderNoAndOrderSubNo.Count > 0) AppendOrderNos(sb, q.clsListOrderNoAndOrderSubNo, "");
            ISQLQuery s = Sql(sb.Append(" ORDER BY patient_id, visit_id, order_no, order_sub_no").ToString());
            if (q.clsListOrderStatus != null && q.clsListOrderStatus.Count > 0) s.SetParameterList("statuses", q.clsListOrderStatus.Select(e => (int)e).ToList());
            if (q.clsListOrderClass != null && q.clsListOrderClass.Count > 0) s.SetParameterList("classes", q.clsListOrderClass.Select(e => (int)e).ToList());
            if (q.eListRepeatIndicator != null && q.eListRepeatIndicator.Count > 0) s.SetParameterList("repeats", q.eListRepeatIndicator.Select(e => (int)e).ToList());
            if (q.strOrderText != null) s.P("order_text", q.strOrderText);
            if (q.dtStartDateTimeFrom != null) s.P("start_from", q.dtStartDateTimeFrom);
            if (q.dtStartDateTimeTo != null) s.P("start_to", q.dtStartDateTimeTo);
            if (q.clsListBillingAttr != null && q.clsListBillingAttr.Count > 0) s.SetParameterList("billing_attrs", q.clsListBillingAttr.Select(e => (int)e).ToList());
            if (q.clsListOrderNoAndOrderSubNo != null && q.clsListOrderNoAndOrderSubNo.Count > 0) SetOrderNos(s, q.clsListOrderNoAndOrderSubNo);
            return Fill(list, s, r => FillOrder(r, new IHDOrder()));
        }
    }
}
