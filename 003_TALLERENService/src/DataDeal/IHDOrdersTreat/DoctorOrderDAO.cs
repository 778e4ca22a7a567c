/*
 * Reads and writes doctor_orders: insert, full update and delete of orders, counting, the highest
 * order number of a visit, ward patrol lists and insurance item lookup. Statements are built with
 * named parameters and run through the DAOBase helpers Sql, Execute, Select, Scalar and Fill on
 * the constructor's session. ReadDocOrder is the single row-to-IHDDocOrder mapping and is also
 * called by DocOrderPatInfoDAO. The existence and serial-number calls hand this session and the
 * table name to OrdersDAO. InsertDocOrderTemp relies on a per-connection temporary table that it
 * creates on demand.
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
    /// DoctorOrderDAO：数据访问
    /// </summary>
    public class DoctorOrderDAO : DAOBase
    {
        /// <summary>
        /// The session is stored by DAOBase as m_clsSession, which is later handed to OrdersDAO so
        /// those calls share this session.
        /// </summary>
        public DoctorOrderDAO(ISession session) : base(session) { }

        /// <summary>
        /// 新增医师医嘱
        /// </summary>
        public int InsertDoctorOrder(IHDDocOrder clsDocOrder)
        {
            // Writes all 39 columns in one statement, and each VALUES placeholder gets exactly one
            // SetParam below. The order number and sub-number come from the caller; this method
            // does not allocate them. A new column must be added to the column list, the VALUES
            // list and this chain, and also to ReadDocOrder and UpdateDoctorOrder, to keep the
            // four in step.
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

        /// <summary>
        /// Maps one result row to an IHDDocOrder by column name, covering the same 39 columns the
        /// insert writes. It is internal and static so DocOrderPatInfoDAO can apply it to rows of
        /// its joined query, where the order columns come from o.*. Each column goes through the
        /// reader matching its field type: ReadString, ReadInt, ReadDouble, ReadDateTime or
        /// ReadEnum.
        /// </summary>
        internal static IHDDocOrder ReadDocOrder(IDictionary clsRow)
        {
            IHDDocOrder clsDocOrder = new IHDDocOrder();
            clsDocOrder.strPatientID = ReadString(clsRow, "patient_id");
            clsDocOrder.nVisitID = ReadInt(clsRow, "visit_id");
            clsDocOrder.nOrderNo = ReadInt(clsRow, "order_no");
            clsDocOrder.nOrderSubNo = ReadInt(clsRow, "order_sub_no");
            clsDocOrder.nStartStopIndicator = ReadInt(clsRow, "start_stop_indicator");
            clsDocOrder.dtStartDateTime = ReadDateTime(clsRow, "start_date_time");
            clsDocOrder.eRepeatIndicator = ReadEnum<IHDEnumOrderRepeatIndicator>(clsRow, "repeat_indicator");
            clsDocOrder.eOrderClass = ReadEnum<IHDEnumOrderClass>(clsRow, "order_class");
            clsDocOrder.strOrderText = ReadString(clsRow, "order_text");
            clsDocOrder.strOrderCode = ReadString(clsRow, "order_code");
            clsDocOrder.dDosage = ReadDouble(clsRow, "dosage");
            clsDocOrder.strDosageUnits = ReadString(clsRow, "dosage_units");
            clsDocOrder.strAdministration = ReadString(clsRow, "administration");
            clsDocOrder.nDuration = ReadInt(clsRow, "duration");
            clsDocOrder.strDurationUnits = ReadString(clsRow, "duration_units");
            clsDocOrder.strFrequency = ReadString(clsRow, "frequency");
            clsDocOrder.nFreqCounter = ReadInt(clsRow, "freq_counter");
            clsDocOrder.nFreqInterval = ReadInt(clsRow, "freq_interval");
            clsDocOrder.strFreqIntervalUnit = ReadString(clsRow, "freq_interval_unit");
            clsDocOrder.strFreqDetail = ReadString(clsRow, "freq_detail");
            clsDocOrder.strOrderingDept = ReadString(clsRow, "ordering_dept");
            clsDocOrder.strDoctor = ReadString(clsRow, "doctor");
            clsDocOrder.strNurse = ReadString(clsRow, "nurse");
            clsDocOrder.eOrderStatus = ReadEnum<IHDEnumOrderStatus>(clsRow, "order_status");
            clsDocOrder.dtEnterDateTime = ReadDateTime(clsRow, "enter_date_time");
            clsDocOrder.dtProcessingDateTime = ReadDateTime(clsRow, "processing_date_time");
            clsDocOrder.nDrugBillingAttr = ReadInt(clsRow, "drug_billing_attr");
            clsDocOrder.nBillingAttr = ReadInt(clsRow, "billing_attr");
            clsDocOrder.nOrderPrintIndicator = ReadInt(clsRow, "order_print_indicator");
            clsDocOrder.nRelatedOrderNo = ReadInt(clsRow, "related_order_no");
            clsDocOrder.nRelatedOrderSubNo = ReadInt(clsRow, "related_order_sub_no");
            clsDocOrder.dtOrderStartDateTime = ReadDateTime(clsRow, "order_start_date_time");
            clsDocOrder.nQueryOrderNo = ReadInt(clsRow, "query_order_no");
            clsDocOrder.nQueryOrderSubNo = ReadInt(clsRow, "query_order_sub_no");
            clsDocOrder.strRelativeNO = ReadString(clsRow, "relative_no");
            clsDocOrder.strPrintFlag = ReadString(clsRow, "print_flag");
            clsDocOrder.strRelativeApplyType = ReadString(clsRow, "relative_apply_type");
            clsDocOrder.eOrderPerformStatus = ReadEnum<IHDEnumOrderPerformStatus>(clsRow, "order_perform_status");
            clsDocOrder.strOrderTypeName = ReadString(clsRow, "order_type_name");
            return clsDocOrder;
        }

        /// <summary>
        /// 按病人ID、就诊次、医嘱号（子医嘱号给出时再加子医嘱号）删除医师医嘱
        /// </summary>
        public int DeleteDoctorOrder(IHDDocOrder clsDocOrder)
        {
            // The sub-number condition is added only when nOrderSubNo is non-null, so a null
            // sub-number deletes every sub-order under the order number. Example: for order 5 with
            // sub-orders 1, 2 and 3, a null nOrderSubNo removes all three rows, while nOrderSubNo
            // = 2 removes only row 5/2.
            ISQLQuery clsQuery = Sql("DELETE FROM doctor_orders WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no"
                + (clsDocOrder.nOrderSubNo != null ? " AND order_sub_no = :order_sub_no" : ""))
                .SetParam("patient_id", clsDocOrder.strPatientID).SetParam("visit_id", clsDocOrder.nVisitID).SetParam("order_no", clsDocOrder.nOrderNo);
            // Binds :order_sub_no under the same test that put it into the text, so the text and
            // the bindings never disagree.
            if (clsDocOrder.nOrderSubNo != null)
            {
                clsQuery.SetParam("order_sub_no", clsDocOrder.nOrderSubNo);
            }
            return Execute(clsQuery);
        }

        /// <summary>
        /// 按主键改写一条医师医嘱的全部字段
        /// </summary>
        public int UpdateDoctorOrder(IHDDocOrder clsDocOrder)
        {
            // Matches one row on the four key columns and sets each of the other 35 columns from
            // the object. A field the caller left unset is written as it stands rather than kept.
            // Callers should start from the full order, for example one read through ReadDocOrder,
            // and change only what differs. Unlike DeleteDoctorOrder, order_sub_no is always part
            // of the WHERE.
            return Execute(Sql("UPDATE doctor_orders SET start_stop_indicator = :start_stop_indicator, start_date_time = :start_date_time, repeat_indicator = :repeat_indicator, order_class = :order_class, order_text = :order_text, order_code = :order_code, dosage = :dosage, dosage_units = :dosage_units, administration = :administration, duration = :duration, duration_units = :duration_units, frequency = :frequency, freq_counter = :freq_counter, freq_interval = :freq_interval, freq_interval_unit = :freq_interval_unit, freq_detail = :freq_detail, ordering_dept = :ordering_dept, doctor = :doctor, nurse = :nurse, order_status = :order_status, enter_date_time = :enter_date_time, processing_date_time = :processing_date_time, drug_billing_attr = :drug_billing_attr, billing_attr = :billing_attr, order_print_indicator = :order_print_indicator, related_order_no = :related_order_no, related_order_sub_no = :related_order_sub_no, order_start_date_time = :order_start_date_time, query_order_no = :query_order_no, query_order_sub_no = :query_order_sub_no, relative_no = :relative_no, print_flag = :print_flag, relative_apply_type = :relative_apply_type, order_perform_status = :order_perform_status, order_type_name = :order_type_name"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                .SetParam("patient_id", clsDocOrder.strPatientID)
                .SetParam("visit_id", clsDocOrder.nVisitID)
                .SetParam("order_no", clsDocOrder.nOrderNo)
                .SetParam("order_sub_no", clsDocOrder.nOrderSubNo)
                .SetParam("start_stop_indicator", clsDocOrder.nStartStopIndicator)
                .SetParam("start_date_time", clsDocOrder.dtStartDateTime)
                .SetParam("repeat_indicator", clsDocOrder.eRepeatIndicator)
                .SetParam("order_class", clsDocOrder.eOrderClass)
                .SetParam("order_text", clsDocOrder.strOrderText)
                .SetParam("order_code", clsDocOrder.strOrderCode)
                .SetParam("dosage", clsDocOrder.dDosage)
                .SetParam("dosage_units", clsDocOrder.strDosageUnits)
                .SetParam("administration", clsDocOrder.strAdministration)
                .SetParam("duration", clsDocOrder.nDuration)
                .SetParam("duration_units", clsDocOrder.strDurationUnits)
                .SetParam("frequency", clsDocOrder.strFrequency)
                .SetParam("freq_counter", clsDocOrder.nFreqCounter)
                .SetParam("freq_interval", clsDocOrder.nFreqInterval)
                .SetParam("freq_interval_unit", clsDocOrder.strFreqIntervalUnit)
                .SetParam("freq_detail", clsDocOrder.strFreqDetail)
                .SetParam("ordering_dept", clsDocOrder.strOrderingDept)
                .SetParam("doctor", clsDocOrder.strDoctor)
                .SetParam("nurse", clsDocOrder.strNurse)
                .SetParam("order_status", clsDocOrder.eOrderStatus)
                .SetParam("enter_date_time", clsDocOrder.dtEnterDateTime)
                .SetParam("processing_date_time", clsDocOrder.dtProcessingDateTime)
                .SetParam("drug_billing_attr", clsDocOrder.nDrugBillingAttr)
                .SetParam("billing_attr", clsDocOrder.nBillingAttr)
                .SetParam("order_print_indicator", clsDocOrder.nOrderPrintIndicator)
                .SetParam("related_order_no", clsDocOrder.nRelatedOrderNo)
                .SetParam("related_order_sub_no", clsDocOrder.nRelatedOrderSubNo)
                .SetParam("order_start_date_time", clsDocOrder.dtOrderStartDateTime)
                .SetParam("query_order_no", clsDocOrder.nQueryOrderNo)
                .SetParam("query_order_sub_no", clsDocOrder.nQueryOrderSubNo)
                .SetParam("relative_no", clsDocOrder.strRelativeNO)
                .SetParam("print_flag", clsDocOrder.strPrintFlag)
                .SetParam("relative_apply_type", clsDocOrder.strRelativeApplyType)
                .SetParam("order_perform_status", clsDocOrder.eOrderPerformStatus)
                .SetParam("order_type_name", clsDocOrder.strOrderTypeName));
        }

        /// <summary>
        /// 医师医嘱是否存在（状态给出时按状态），返回查到的条数
        /// </summary>
        public int ExistDocOrder(IHDExistOrderQry clsExistOrderQry, ref bool bExists)
        {
            // Delegates to a new OrdersDAO on this session, passing the table name
            // "doctor_orders". bExists is set through the ref, and OrdersDAO's int is returned
            // unchanged.
            return new OrdersDAO(m_clsSession).ExistOrder("doctor_orders", clsExistOrderQry, ref bExists);
        }

        /// <summary>
        /// 新的医师医嘱序号（序列 doctor_orders_serial_no_seq）
        /// </summary>
        public int FetchNewDocOrderSerialNo(ref long lSerialNo)
        {
            // Uses the same delegation: a new OrdersDAO on this session, the "doctor_orders" table
            // name, and lSerialNo filled through the ref.
            return new OrdersDAO(m_clsSession).FetchNewOrderSerialNo("doctor_orders", ref lSerialNo);
        }

        /// <summary>
        /// 病人某药品（医嘱代码）的医师医嘱条数，长期/临时给出时再按之
        /// </summary>
        public int GetHuanyaoCount(string strPatientId, int? nVisitId, int? nRepeatIndicator, string strOrderCode, ref int nOrderCount)
        {
            // Counts the patient's rows with this order code. Without nVisitId it counts over all
            // visits, and without nRepeatIndicator over every repeat indicator value. Example: the
            // code appearing twice in visit 1 and once in visit 2 gives 3 with nVisitId null, and
            // 2 with nVisitId = 1.
            StringBuilder sb = new StringBuilder("SELECT COUNT(*) FROM doctor_orders WHERE patient_id = :patient_id AND order_code = :order_code");
            if (nVisitId != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (nRepeatIndicator != null)
            {
                sb.Append(" AND repeat_indicator = :repeat_indicator");
            }
            // Patient ID and order code are part of the fixed text, so they are always bound.
            // Visit and repeat indicator are bound only under the same null tests that appended
            // them.
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("patient_id", strPatientId).SetParam("order_code", strOrderCode);
            if (nVisitId != null)
            {
                clsQuery.SetParam("visit_id", nVisitId);
            }
            if (nRepeatIndicator != null)
            {
                clsQuery.SetParam("repeat_indicator", nRepeatIndicator);
            }
            // The count is written to the ref and also returned, so both carry the same number.
            // Convert.ToInt32 accepts whichever integral type the driver returns for COUNT(*).
            nOrderCount = System.Convert.ToInt32(Scalar(clsQuery));
            return nOrderCount;
        }

        /// <summary>
        /// 病人本次住院最大的医师医嘱号（无医嘱为 0），返回病人本次的医师医嘱条数
        /// </summary>
        public int GetPatMaxDocOrderNo(string strPatID, int nVisitID, ref int nOrderNo)
        {
            // An aggregate without GROUP BY yields exactly one row even when the visit has no
            // orders, so [0] always exists. COALESCE turns the MAX over no rows into 0, and
            // COUNT(*) is never null, so both .Value calls see values. Example: orders numbered 1,
            // 2 and 7 give nOrderNo = 7 and a return of 3. Several sub-order rows sharing one
            // order number each count separately, so the return can exceed the highest number.
            IDictionary clsRow = Select(Sql("SELECT COALESCE(MAX(order_no), 0) AS max_no, COUNT(*) AS cnt FROM doctor_orders WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatID).SetParam("visit_id", nVisitID))[0];
            nOrderNo = ReadInt(clsRow, "max_no").Value;
            return ReadInt(clsRow, "cnt").Value;
        }

        /// <summary>
        /// 把医嘱记入本事务的临时医嘱表（提交时清空），供计价查询按医嘱取项目与价格
        /// </summary>
        public int InsertDocOrderTemp(IHDDocOrder clsDocOrder)
        {
            // The CREATE runs on every call, and IF NOT EXISTS makes repeats do nothing. A
            // temporary table belongs to the database connection, so the first call on each
            // connection creates it, and later changes to these columns only reach new
            // connections. ON COMMIT DELETE ROWS empties the table at commit. Rows written here
            // are therefore seen only by later statements of the same transaction on the same
            // connection, and anything reading doctor_orders_temp must run before the commit. The
            // CREATE's result is discarded; the method returns the INSERT's.
            Execute(Sql("CREATE TEMP TABLE IF NOT EXISTS doctor_orders_temp (patient_id varchar, visit_id integer, order_no integer, order_sub_no integer,"
                + " order_class integer, order_text varchar, order_code varchar, administration varchar) ON COMMIT DELETE ROWS"));
            // Adds one row per call, keyed by the same patient, visit, order and sub-order values
            // as doctor_orders. order_class is passed as the enum value.
            return Execute(Sql("INSERT INTO doctor_orders_temp (patient_id, visit_id, order_no, order_sub_no, order_class, order_text, administration)"
                + " VALUES (:patient_id, :visit_id, :order_no, :order_sub_no, :order_class, :order_text, :administration)")
                .SetParam("patient_id", clsDocOrder.strPatientID).SetParam("visit_id", clsDocOrder.nVisitID).SetParam("order_no", clsDocOrder.nOrderNo).SetParam("order_sub_no", clsDocOrder.nOrderSubNo)
                .SetParam("order_class", clsDocOrder.eOrderClass).SetParam("order_text", clsDocOrder.strOrderText).SetParam("administration", clsDocOrder.strAdministration));
        }

        /// <summary>
        /// 巡视卡：病区在院病人的医师医嘱（按长期/临时、途径、开始日期范围）
        /// </summary>
        public int SearchPatrolCardList(IHDOrderLabelQry clsOrderLabelQry, ref IHDOrderLabelInfoList list)
        {
            // Uses the same join shape as the in-hospital order search. The inner join to
            // pats_in_hospital keeps only orders of visits listed there, and the left joins supply
            // the patient name and department name, which are null when missing. Filters are
            // appended only when set, and lists only when non-empty. The date range is inclusive
            // at both ends. With dtEndDate at midnight of a day, orders starting later that same
            // day fall outside it.
            StringBuilder sb = new StringBuilder("SELECT o.*, m.name, h.bed_no, h.diagnosis, h.nursing_class, d.dept_name"
                + " FROM doctor_orders o JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = o.patient_id LEFT JOIN dept_dict d ON d.dept_code = h.dept_code WHERE 1 = 1");
            if (clsOrderLabelQry.strWardCode != null)
            {
                sb.Append(" AND h.ward_code = :ward_code");
            }
            if (clsOrderLabelQry.clsRepeatIndicator != null && clsOrderLabelQry.clsRepeatIndicator.Count > 0)
            {
                sb.Append(" AND o.repeat_indicator IN (:repeats)");
            }
            if (clsOrderLabelQry.listAdministration != null && clsOrderLabelQry.listAdministration.Count > 0)
            {
                sb.Append(" AND o.administration IN (:admins)");
            }
            if (clsOrderLabelQry.dtStartDate != null)
            {
                sb.Append(" AND o.start_date_time >= :start_date");
            }
            if (clsOrderLabelQry.dtEndDate != null)
            {
                sb.Append(" AND o.start_date_time <= :end_date");
            }
            // Sorting by bed, then order number and sub-number, brings all rows of one bed
            // together.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY h.bed_no, o.order_no, o.order_sub_no").ToString());
            if (clsOrderLabelQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsOrderLabelQry.strWardCode);
            }
            if (clsOrderLabelQry.clsRepeatIndicator != null && clsOrderLabelQry.clsRepeatIndicator.Count > 0)
            {
                // Repeat indicators are cast to int before binding, while administration strings
                // are bound as they are.
                clsQuery.SetParameterList("repeats", clsOrderLabelQry.clsRepeatIndicator.Select(eValue => (int)eValue).ToList());
            }
            if (clsOrderLabelQry.listAdministration != null && clsOrderLabelQry.listAdministration.Count > 0)
            {
                clsQuery.SetParameterList("admins", clsOrderLabelQry.listAdministration);
            }
            if (clsOrderLabelQry.dtStartDate != null)
            {
                clsQuery.SetParam("start_date", clsOrderLabelQry.dtStartDate);
            }
            if (clsOrderLabelQry.dtEndDate != null)
            {
                clsQuery.SetParam("end_date", clsOrderLabelQry.dtEndDate);
            }
            // Fields are read by column name: freq_interval_unit feeds strFreqIntervalUnits, and
            // start_date_time feeds dtStartDate. name, bed_no, diagnosis, nursing_class and
            // dept_name come from the joined tables rather than from doctor_orders.
            return Fill(list, clsQuery, clsRow => new IHDOrderLabelInfo
            {
                strPatientID = ReadString(clsRow, "patient_id"), nVisitID = ReadInt(clsRow, "visit_id"), nOrderNo = ReadInt(clsRow, "order_no"), nOrderSubNo = ReadInt(clsRow, "order_sub_no"),
                eOrderRepeatIndicator = ReadEnum<IHDEnumOrderRepeatIndicator>(clsRow, "repeat_indicator"), strOrderText = ReadString(clsRow, "order_text"),
                dDosage = ReadDouble(clsRow, "dosage"), strDosageUnits = ReadString(clsRow, "dosage_units"), strFrequency = ReadString(clsRow, "frequency"),
                nFreqCounter = ReadInt(clsRow, "freq_counter"), nFreqInterval = ReadInt(clsRow, "freq_interval"), strFreqIntervalUnits = ReadString(clsRow, "freq_interval_unit"),
                eOrderStatus = ReadEnum<IHDEnumOrderStatus>(clsRow, "order_status"), strPatientName = ReadString(clsRow, "name"), nBedNo = ReadInt(clsRow, "bed_no"),
                strDeptName = ReadString(clsRow, "dept_name"), strAdministration = ReadString(clsRow, "administration"), dtStartDate = ReadDateTime(clsRow, "start_date_time"),
                strDiagnosis = ReadString(clsRow, "diagnosis"), eNursingClass = ReadEnum<IHDEnumNursingClass>(clsRow, "nursing_class")
            });
        }

        /// <summary>
        /// 医保对照：按费别、项目类别与代码（规格给出时再按规格）查医保项目
        /// </summary>
        public int SearchInsuranceInfo(IHDInsuranceQuery clsInsuranceQuery, ref IHDInsuranceResult clsInsuranceResult)
        {
            // item_class and item_code are always part of the condition, while charge type and
            // spec narrow it only when given. Example: with strItemSpec null, every spec under the
            // same class and code matches. Only the first row is copied into clsInsuranceResult,
            // and with no ORDER BY the database decides which of several matches comes first. With
            // no match the result object is left as it was.
            StringBuilder sb = new StringBuilder("SELECT * FROM insurance_vs_item WHERE item_class = :item_class AND item_code = :item_code");
            if (clsInsuranceQuery.strChargeType != null)
            {
                sb.Append(" AND charge_type = :charge_type");
            }
            if (clsInsuranceQuery.strItemSpec != null)
            {
                sb.Append(" AND item_spec = :item_spec");
            }
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("item_class", clsInsuranceQuery.strItemClass).SetParam("item_code", clsInsuranceQuery.strItemCode);
            if (clsInsuranceQuery.strChargeType != null)
            {
                clsQuery.SetParam("charge_type", clsInsuranceQuery.strChargeType);
            }
            if (clsInsuranceQuery.strItemSpec != null)
            {
                clsQuery.SetParam("item_spec", clsInsuranceQuery.strItemSpec);
            }
            IList<IDictionary> list = Select(clsQuery);
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                clsInsuranceResult.strInsureCode = ReadString(clsRow, "insure_code");
                clsInsuranceResult.strInsureName = ReadString(clsRow, "insure_name");
                clsInsuranceResult.strFeeGrade = ReadString(clsRow, "fee_grade");
                clsInsuranceResult.strFeeRatio = ReadString(clsRow, "fee_ratio");
                clsInsuranceResult.strMemo = ReadString(clsRow, "memo");
            }
            // Returns the number of matching rows, which can exceed 1 even though only one row was
            // copied. Callers should test this count rather than the result fields.
            return list.Count;
        }
    }
}
