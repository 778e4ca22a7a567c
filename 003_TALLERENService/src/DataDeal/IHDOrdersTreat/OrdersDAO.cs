/*
 * Reads and writes inpatient order rows with hand-written SQL, using the Sql, SetParam, Execute,
 * Scalar, Select, Fill and NextVal helpers over an NHibernate session. Each public method returns
 * an int, in most cases a row count or an affected count. Updates and deletes identify a row by
 * patient_id, visit_id, order_no and order_sub_no. The list searches start from "WHERE 1 = 1" so
 * that each filter that is set can be appended as " AND ...". They then bind parameters in a
 * second pass under the same tests, so the two passes must change together. FillOrder maps an
 * orders row onto an IHDOrder or a subtype and is shared by the orders searches; doctor_orders
 * rows go through DoctorOrderDAO.ReadDocOrder.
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
    /// OrdersDAO：数据访问
    /// </summary>
    public class OrdersDAO : DAOBase
    {
        public OrdersDAO(ISession session) : base(session) { }

        /// <summary>
        /// 删除一条医嘱（病人、住院次数、医嘱号、子号）
        /// </summary>
        public int DeleteOrder(IHDOrder clsOrder)
        {
            // Only rows that match all four key values are deleted. The return value is Execute's
            // result for this statement.
            return Execute(Sql("DELETE FROM orders WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                .SetParam("patient_id", clsOrder.strPatientID).SetParam("visit_id", clsOrder.nVisitID).SetParam("order_no", clsOrder.nOrderNo).SetParam("order_sub_no", clsOrder.nOrderSubNo));
        }

        /// <summary>
        /// 写入一条医嘱
        /// </summary>
        public int InsertOrder(IHDOrder clsOrder)
        {
            // The column list and the VALUES list pair each column with a parameter of the same
            // name, and the SetParam chain binds each of those names. Adding a column therefore
            // means editing the column list, the VALUES list and the chain together. print_flag1
            // and print_flag3 are not among the inserted columns.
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

        /// <summary>
        /// Copies each orders column into the matching field of the object passed in and returns
        /// that same object. A caller can therefore pass a subtype such as IHDExecuteOrder and cast
        /// the result back. The row must contain every column read here, as it does when selected
        /// with * or o.*.
        /// </summary>
        internal static IHDOrder FillOrder(IDictionary clsRow, IHDOrder clsOrder)
        {
            clsOrder.strOrderPerformStatus = ReadString(clsRow, "order_perform_status");
            clsOrder.strHospitalID = ReadString(clsRow, "hospital_id");
            clsOrder.nOrderNo = ReadInt(clsRow, "order_no");
            clsOrder.nOrderSubNo = ReadInt(clsRow, "order_sub_no");
            clsOrder.strPatientID = ReadString(clsRow, "patient_id");
            clsOrder.nVisitID = ReadInt(clsRow, "visit_id");
            // The enum fields come through ReadEnum from the numeric columns. The searches below
            // bind enum lists as ints for the same columns.
            clsOrder.eRepeatIndicator = ReadEnum<IHDEnumOrderRepeatIndicator>(clsRow, "repeat_indicator");
            clsOrder.eOrderClass = ReadEnum<IHDEnumOrderClass>(clsRow, "order_class");
            clsOrder.strOrderText = ReadString(clsRow, "order_text");
            clsOrder.strOrderCode = ReadString(clsRow, "order_code");
            clsOrder.dDosage = ReadDouble(clsRow, "dosage");
            clsOrder.strDosageUnits = ReadString(clsRow, "dosage_units");
            clsOrder.strAdministration = ReadString(clsRow, "administration");
            clsOrder.dtStartDateTime = ReadDateTime(clsRow, "start_date_time");
            clsOrder.dtStopDateTime = ReadDateTime(clsRow, "stop_date_time");
            clsOrder.nDuration = ReadInt(clsRow, "duration");
            clsOrder.strDurationUnits = ReadString(clsRow, "duration_units");
            clsOrder.strFrequency = ReadString(clsRow, "frequency");
            clsOrder.nFreqCounter = ReadInt(clsRow, "freq_counter");
            clsOrder.nFreqinterval = ReadInt(clsRow, "freq_interval");
            clsOrder.strFreqintervalUnit = ReadString(clsRow, "freq_interval_unit");
            clsOrder.strFreqDetail = ReadString(clsRow, "freq_detail");
            clsOrder.strPerformSchedule = ReadString(clsRow, "perform_schedule");
            clsOrder.strPerformResult = ReadString(clsRow, "perform_result");
            clsOrder.strOrderingDept = ReadString(clsRow, "ordering_dept");
            clsOrder.strDoctor = ReadString(clsRow, "doctor");
            clsOrder.strStopDoctor = ReadString(clsRow, "stop_doctor");
            clsOrder.strNurse = ReadString(clsRow, "nurse");
            clsOrder.strStopNurse = ReadString(clsRow, "stop_nurse");
            clsOrder.dtEnterDateTime = ReadDateTime(clsRow, "enter_date_time");
            clsOrder.dtStopOrderDateTime = ReadDateTime(clsRow, "stop_order_date_time");
            clsOrder.eOrderStatus = ReadEnum<IHDEnumOrderStatus>(clsRow, "order_status");
            clsOrder.nDrugBillingAttr = ReadInt(clsRow, "drug_billing_attr");
            clsOrder.nBillingAttr = ReadInt(clsRow, "billing_attr");
            // The column last_perform_date_time goes into the field spelled dtLastFerformDateTime,
            // the same field that InsertOrder, UpdateOrderWithOut and UpdateOrderPerform write
            // back.
            clsOrder.dtLastFerformDateTime = ReadDateTime(clsRow, "last_perform_date_time");
            clsOrder.dtLastAcctingDateTime = ReadDateTime(clsRow, "last_accting_date_time");
            clsOrder.nQueryOrderNo = ReadInt(clsRow, "query_order_no");
            clsOrder.nQueryOrderSubNo = ReadInt(clsRow, "query_order_sub_no");
            clsOrder.strOrderTypeName = ReadString(clsRow, "order_type_name");
            return clsOrder;
        }

        /// <summary>
        /// 医嘱号列表的条件：每项按其给出的病人ID、就诊次、医嘱号、子医嘱号相与，各项相或
        /// </summary>
        private static void AppendOrderNos(StringBuilder sb, IHDOrderNoAndOrderSubNoList list, string strAlias)
        {
            // Builds one OR branch per list item. Its parameters are named by prefix plus item
            // index: np0, nv0, no0 and ns0 for item 0, np1 and so on for item 1. SetOrderNos binds
            // the same names under the same null tests.
            List<string> listOr = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                List<string> listAnd = new List<string>();
                // A field left null in an item is left out of that item's branch, so it matches
                // any value for that item.
                if (list[i].strPatientId != null)
                {
                    listAnd.Add(strAlias + "patient_id = :np" + i);
                }
                if (list[i].nVisitId != null)
                {
                    listAnd.Add(strAlias + "visit_id = :nv" + i);
                }
                if (list[i].nOrderNo != null)
                {
                    listAnd.Add(strAlias + "order_no = :no" + i);
                }
                if (list[i].nOrderSubNo != null)
                {
                    listAnd.Add(strAlias + "order_sub_no = :ns" + i);
                }
                // An item with every field null becomes "1 = 1", which makes the whole OR true.
                // Example: item 0 has a patient ID and visit set, and item 1 is all null. With an
                // empty alias this gives " AND ((patient_id = :np0 AND visit_id = :nv0) OR 1 =
                // 1)".
                listOr.Add(listAnd.Count == 0 ? "1 = 1" : "(" + string.Join(" AND ", listAnd) + ")");
            }
            // Callers call this only with a non-empty list, so the parentheses always hold at
            // least one branch.
            sb.Append(" AND (" + string.Join(" OR ", listOr) + ")");
        }

        /// <summary>
        /// Binds exactly the names AppendOrderNos wrote for the same list, skipping the same null
        /// fields. Binding a name that is not in the SQL, or leaving one in the SQL unbound, would
        /// make the query fail, so both methods must keep these tests identical.
        /// </summary>
        private static void SetOrderNos(ISQLQuery clsQuery, IHDOrderNoAndOrderSubNoList list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].strPatientId != null)
                {
                    clsQuery.SetParam("np" + i, list[i].strPatientId);
                }
                if (list[i].nVisitId != null)
                {
                    clsQuery.SetParam("nv" + i, list[i].nVisitId);
                }
                if (list[i].nOrderNo != null)
                {
                    clsQuery.SetParam("no" + i, list[i].nOrderNo);
                }
                if (list[i].nOrderSubNo != null)
                {
                    clsQuery.SetParam("ns" + i, list[i].nOrderSubNo);
                }
            }
        }

        /// <summary>
        /// 医嘱是否存在（状态给出时按状态），返回查到的条数
        /// </summary>
        public int ExistOrder(IHDExistOrderQry clsExistOrderQry, ref bool bExists)
        {
            // The public form always checks the orders table through the shared overload.
            return ExistOrder("orders", clsExistOrderQry, ref bExists);
        }

        /// <summary>
        /// 医嘱表 strTable（orders 或 doctor_orders）中的医嘱是否存在（状态给出时按状态），返回查到的条数
        /// </summary>
        internal int ExistOrder(string strTable, IHDExistOrderQry clsExistOrderQry, ref bool bExists)
        {
            // The table name goes into the SQL text because a table name cannot be a bound
            // parameter. Patient, visit and order number are always part of the condition.
            StringBuilder sb = new StringBuilder("SELECT COUNT(*) FROM " + strTable + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no");
            // A null sub number counts every sub order of the order; a null status counts rows in
            // any status.
            if (clsExistOrderQry.nOrderSubNo != null)
            {
                sb.Append(" AND order_sub_no = :order_sub_no");
            }
            if (clsExistOrderQry.eOrderStatus != null)
            {
                sb.Append(" AND order_status = :order_status");
            }
            // The three fixed parameters are bound at once. The two optional ones are bound below
            // under the same null tests that added their conditions.
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("patient_id", clsExistOrderQry.strPatientID).SetParam("visit_id", clsExistOrderQry.nVisitID).SetParam("order_no", clsExistOrderQry.nOrderNo);
            if (clsExistOrderQry.nOrderSubNo != null)
            {
                clsQuery.SetParam("order_sub_no", clsExistOrderQry.nOrderSubNo);
            }
            if (clsExistOrderQry.eOrderStatus != null)
            {
                clsQuery.SetParam("order_status", clsExistOrderQry.eOrderStatus);
            }
            // Convert.ToInt32 turns the scalar COUNT result into an int. Example: a count of 2
            // sets bExists to true and returns 2; a count of 0 sets it to false and returns 0.
            int nCount = System.Convert.ToInt32(Scalar(clsQuery));
            bExists = nCount > 0;
            return nCount;
        }

        /// <summary>
        /// 新的医嘱序号（序列 orders_serial_no_seq）
        /// </summary>
        public int FetchNewOrderSerialNo(ref long lSerialNo)
        {
            // Draws from orders_serial_no_seq through the overload below.
            return FetchNewOrderSerialNo("orders", ref lSerialNo);
        }

        /// <summary>
        /// 医嘱表 strTable（orders 或 doctor_orders）的新序号（序列 strTable_serial_no_seq）
        /// </summary>
        internal int FetchNewOrderSerialNo(string strTable, ref long lSerialNo)
        {
            // The sequence name is the table name plus "_serial_no_seq", so doctor_orders gives
            // doctor_orders_serial_no_seq. The method returns 1 whatever value is drawn.
            lSerialNo = NextVal(strTable + "_serial_no_seq");
            return 1;
        }

        /// <summary>
        /// 频次（途径给出时再按途径）的缺省执行时间，取序号最小的一条
        /// </summary>
        public int GetDefautSchedule(string strFreqDesc, string strAdministration, ref string strDefautSchedule)
        {
            // The administration condition appears only when an administration is given, and it is
            // bound below under the same test. Ordering by serial_no puts the row with the
            // smallest serial number first.
            ISQLQuery clsQuery = Sql("SELECT defaut_schedule FROM perform_default_schedule WHERE freq_desc = :freq_desc"
                + (strAdministration != null ? " AND administration = :administration" : "") + " ORDER BY serial_no")
                .SetParam("freq_desc", strFreqDesc);
            if (strAdministration != null)
            {
                clsQuery.SetParam("administration", strAdministration);
            }
            IList list = clsQuery.List();
            // On no match, strDefautSchedule keeps the value the caller passed in. Callers should
            // look at the returned count rather than the string.
            if (list.Count > 0)
            {
                strDefautSchedule = list[0] as string;
            }
            // The returned value is the number of matching schedules, although only the first one
            // is copied out.
            return list.Count;
        }

        /// <summary>
        /// 全部缺省执行时间
        /// </summary>
        public int GetDefautSchedule(ref IHDPerfromDefautScheduleList list)
        {
            // Fill maps every row of perform_default_schedule, in serial_no order, into the
            // caller's list, and its return value is passed on.
            return Fill(list, Sql("SELECT * FROM perform_default_schedule ORDER BY serial_no"), clsRow => new IHDPerfromDefautSchedule
            {
                nSerialNo = ReadInt(clsRow, "serial_no"), strFreqDesc = ReadString(clsRow, "freq_desc"), strAdministration = ReadString(clsRow, "administration"), strDefautSchedule = ReadString(clsRow, "defaut_schedule")
            });
        }

        /// <summary>
        /// 病人本次住院最大的医嘱号（无医嘱为 0），返回病人本次的医嘱条数
        /// </summary>
        public int GetPatMaxOrderNo(string strPatID, int nVisitID, ref int nOrderNo)
        {
            // An aggregate without GROUP BY always yields one row, even for a patient with no
            // orders, so row [0] exists. COALESCE turns the empty-set MAX into 0, so both Value
            // reads below see a number.
            IDictionary clsRow = Select(Sql("SELECT COALESCE(MAX(order_no), 0) AS max_no, COUNT(*) AS cnt FROM orders WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatID).SetParam("visit_id", nVisitID))[0];
            // Example: three rows with order_no 1, 1 and 2 set nOrderNo to 2 and return 3. The
            // count covers rows, sub orders included, not distinct order numbers.
            nOrderNo = ReadInt(clsRow, "max_no").Value;
            return ReadInt(clsRow, "cnt").Value;
        }

        /// <summary>
        /// 病人本次住院的医嘱条数（状态、长期/临时列表给出时按之）
        /// </summary>
        public int GetPatOrderCount(string strPatID, int nVisitID, IHDOrderStatusList listStatus, IHDOrderRepeatIndicatorList listRepeat, ref int nCount)
        {
            StringBuilder sb = new StringBuilder("SELECT COUNT(*) FROM orders WHERE patient_id = :patient_id AND visit_id = :visit_id");
            // A null or empty list adds no filter, so it means any status or repeat indicator, not
            // none.
            if (listStatus != null && listStatus.Count > 0)
            {
                sb.Append(" AND order_status IN (:statuses)");
            }
            if (listRepeat != null && listRepeat.Count > 0)
            {
                sb.Append(" AND repeat_indicator IN (:repeats)");
            }
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("patient_id", strPatID).SetParam("visit_id", nVisitID);
            if (listStatus != null && listStatus.Count > 0)
            {
                // Enum values are cast to int before being bound as the IN list.
                clsQuery.SetParameterList("statuses", listStatus.Select(eValue => (int)eValue).ToList());
            }
            if (listRepeat != null && listRepeat.Count > 0)
            {
                clsQuery.SetParameterList("repeats", listRepeat.Select(eValue => (int)eValue).ToList());
            }
            // The out value and the return value are the same count.
            nCount = System.Convert.ToInt32(Scalar(clsQuery));
            return nCount;
        }

        /// <summary>
        /// 按主键改写医嘱的全部字段
        /// </summary>
        public int UpdateOrderWithOut(IHDOrder clsOrder)
        {
            // Writes every non-key column from clsOrder to the row matched by order_no,
            // order_sub_no, patient_id and visit_id. The key columns themselves are never changed
            // here. print_flag1 and print_flag3 are not in the SET list, so they keep their stored
            // values.
            return Execute(Sql("UPDATE orders SET order_perform_status = :order_perform_status, hospital_id = :hospital_id, repeat_indicator = :repeat_indicator, order_class = :order_class, order_text = :order_text, order_code = :order_code, dosage = :dosage, dosage_units = :dosage_units, administration = :administration, start_date_time = :start_date_time, stop_date_time = :stop_date_time, duration = :duration, duration_units = :duration_units, frequency = :frequency, freq_counter = :freq_counter, freq_interval = :freq_interval, freq_interval_unit = :freq_interval_unit, freq_detail = :freq_detail, perform_schedule = :perform_schedule, perform_result = :perform_result, ordering_dept = :ordering_dept, doctor = :doctor, stop_doctor = :stop_doctor, nurse = :nurse, stop_nurse = :stop_nurse, enter_date_time = :enter_date_time, stop_order_date_time = :stop_order_date_time, order_status = :order_status, drug_billing_attr = :drug_billing_attr, billing_attr = :billing_attr, last_perform_date_time = :last_perform_date_time, last_accting_date_time = :last_accting_date_time, query_order_no = :query_order_no, query_order_sub_no = :query_order_sub_no, order_type_name = :order_type_name"
                + " WHERE order_no = :order_no AND order_sub_no = :order_sub_no AND patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("order_perform_status", clsOrder.strOrderPerformStatus)
                .SetParam("hospital_id", clsOrder.strHospitalID)
                .SetParam("order_no", clsOrder.nOrderNo)
                .SetParam("order_sub_no", clsOrder.nOrderSubNo)
                .SetParam("patient_id", clsOrder.strPatientID)
                .SetParam("visit_id", clsOrder.nVisitID)
                .SetParam("repeat_indicator", clsOrder.eRepeatIndicator)
                .SetParam("order_class", clsOrder.eOrderClass)
                .SetParam("order_text", clsOrder.strOrderText)
                .SetParam("order_code", clsOrder.strOrderCode)
                .SetParam("dosage", clsOrder.dDosage)
                .SetParam("dosage_units", clsOrder.strDosageUnits)
                .SetParam("administration", clsOrder.strAdministration)
                .SetParam("start_date_time", clsOrder.dtStartDateTime)
                .SetParam("stop_date_time", clsOrder.dtStopDateTime)
                .SetParam("duration", clsOrder.nDuration)
                .SetParam("duration_units", clsOrder.strDurationUnits)
                .SetParam("frequency", clsOrder.strFrequency)
                .SetParam("freq_counter", clsOrder.nFreqCounter)
                .SetParam("freq_interval", clsOrder.nFreqinterval)
                .SetParam("freq_interval_unit", clsOrder.strFreqintervalUnit)
                .SetParam("freq_detail", clsOrder.strFreqDetail)
                .SetParam("perform_schedule", clsOrder.strPerformSchedule)
                .SetParam("perform_result", clsOrder.strPerformResult)
                .SetParam("ordering_dept", clsOrder.strOrderingDept)
                .SetParam("doctor", clsOrder.strDoctor)
                .SetParam("stop_doctor", clsOrder.strStopDoctor)
                .SetParam("nurse", clsOrder.strNurse)
                .SetParam("stop_nurse", clsOrder.strStopNurse)
                .SetParam("enter_date_time", clsOrder.dtEnterDateTime)
                .SetParam("stop_order_date_time", clsOrder.dtStopOrderDateTime)
                .SetParam("order_status", clsOrder.eOrderStatus)
                .SetParam("drug_billing_attr", clsOrder.nDrugBillingAttr)
                .SetParam("billing_attr", clsOrder.nBillingAttr)
                .SetParam("last_perform_date_time", clsOrder.dtLastFerformDateTime)
                .SetParam("last_accting_date_time", clsOrder.dtLastAcctingDateTime)
                .SetParam("query_order_no", clsOrder.nQueryOrderNo)
                .SetParam("query_order_sub_no", clsOrder.nQueryOrderSubNo)
                .SetParam("order_type_name", clsOrder.strOrderTypeName));
        }

        /// <summary>
        /// 停医嘱：写停止护士、医生、停止时间与停医嘱时间
        /// </summary>
        public int UpdateStopOrder(IHDOrder clsOrder)
        {
            // Only the four stop columns change. order_status is not part of this statement, so
            // any status change has to be written separately.
            return Execute(Sql("UPDATE orders SET stop_nurse = :stop_nurse, stop_doctor = :stop_doctor, stop_date_time = :stop_date_time, stop_order_date_time = :stop_order_date_time"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                .SetParam("stop_nurse", clsOrder.strStopNurse).SetParam("stop_doctor", clsOrder.strStopDoctor).SetParam("stop_date_time", clsOrder.dtStopDateTime).SetParam("stop_order_date_time", clsOrder.dtStopOrderDateTime)
                .SetParam("patient_id", clsOrder.strPatientID).SetParam("visit_id", clsOrder.nVisitID).SetParam("order_no", clsOrder.nOrderNo).SetParam("order_sub_no", clsOrder.nOrderSubNo));
        }

        /// <summary>
        /// 医嘱执行：写执行状态、执行结果与最后执行时间
        /// </summary>
        public int UpdateOrderPerform(IHDOrder clsOrder)
        {
            // Only perform status, perform result and last perform time change for the keyed row;
            // order_status and the other columns stay as stored.
            return Execute(Sql("UPDATE orders SET order_perform_status = :order_perform_status, perform_result = :perform_result, last_perform_date_time = :last_perform_date_time"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                .SetParam("order_perform_status", clsOrder.strOrderPerformStatus).SetParam("perform_result", clsOrder.strPerformResult).SetParam("last_perform_date_time", clsOrder.dtLastFerformDateTime)
                .SetParam("patient_id", clsOrder.strPatientID).SetParam("visit_id", clsOrder.nVisitID).SetParam("order_no", clsOrder.nOrderNo).SetParam("order_sub_no", clsOrder.nOrderSubNo));
        }

        /// <summary>
        /// 写医嘱的打印标志 3
        /// </summary>
        public int UpdateOrderPrintFlag3(IHDOrderLabelInfo clsOrderLabelInfo)
        {
            // Takes its key from an IHDOrderLabelInfo, the type SearchOrderLabelList returns, and
            // writes print_flag3 alone.
            return Execute(Sql("UPDATE orders SET print_flag3 = :print_flag3"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                .SetParam("print_flag3", clsOrderLabelInfo.strPrintFlag3)
                .SetParam("patient_id", clsOrderLabelInfo.strPatientID).SetParam("visit_id", clsOrderLabelInfo.nVisitID).SetParam("order_no", clsOrderLabelInfo.nOrderNo).SetParam("order_sub_no", clsOrderLabelInfo.nOrderSubNo));
        }

        /// <summary>
        /// 查医师医嘱：病人、就诊次、长期/临时、类别、状态、起止标志、序号与医嘱号列表
        /// </summary>
        public int SearchDoctorOrderList(IHDDocOrderQry clsDocOrderQry, ref IHDDocOrderList list)
        {
            // Reads doctor_orders rather than orders. Every filter is optional, so a query with no
            // fields set returns the whole table in key order.
            StringBuilder sb = new StringBuilder("SELECT * FROM doctor_orders WHERE 1 = 1");
            if (clsDocOrderQry.strPatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsDocOrderQry.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            // Each list filter applies only when its list is non-null and non-empty, and it is
            // bound below under that same test.
            if (clsDocOrderQry.clsListRepeatIndicator != null && clsDocOrderQry.clsListRepeatIndicator.Count > 0)
            {
                sb.Append(" AND repeat_indicator IN (:repeats)");
            }
            if (clsDocOrderQry.clsListOrderClass != null && clsDocOrderQry.clsListOrderClass.Count > 0)
            {
                sb.Append(" AND order_class IN (:classes)");
            }
            if (clsDocOrderQry.clsListOrderStatus != null && clsDocOrderQry.clsListOrderStatus.Count > 0)
            {
                sb.Append(" AND order_status IN (:statuses)");
            }
            // The scalar filters, start/stop indicator, serial number and related serial number,
            // are each added only when not null.
            if (clsDocOrderQry.nStartStopIndicator != null)
            {
                sb.Append(" AND start_stop_indicator = :start_stop_indicator");
            }
            if (clsDocOrderQry.lSerialNo != null)
            {
                sb.Append(" AND serial_no = :serial_no");
            }
            if (clsDocOrderQry.lRelatedOrderSerialNo != null)
            {
                sb.Append(" AND related_order_serial_no = :related_order_serial_no");
            }
            if (clsDocOrderQry.clsListOrderNoAndOrderSubNo != null && clsDocOrderQry.clsListOrderNoAndOrderSubNo.Count > 0)
            {
                // The order's own numbers go through AppendOrderNos with no table alias, because
                // this query has no joins.
                AppendOrderNos(sb, clsDocOrderQry.clsListOrderNoAndOrderSubNo, "");
            }
            if (clsDocOrderQry.clsListRelatedOrderNoAndOrderSubNo != null && clsDocOrderQry.clsListRelatedOrderNoAndOrderSubNo.Count > 0)
            {
                // The related order numbers use their own rp/rv/ro/rs names, and each item always
                // carries all four conditions, unlike AppendOrderNos. For item 0 the branch is
                // (patient_id = :rp0 AND visit_id = :rv0 AND related_order_no = :ro0 AND
                // related_order_sub_no = :rs0).
                List<string> listOr = new List<string>();
                for (int i = 0; i < clsDocOrderQry.clsListRelatedOrderNoAndOrderSubNo.Count; i++)
                {
                    listOr.Add("(patient_id = :rp" + i + " AND visit_id = :rv" + i + " AND related_order_no = :ro" + i + " AND related_order_sub_no = :rs" + i + ")");
                }
                sb.Append(" AND (" + string.Join(" OR ", listOr) + ")");
            }
            // The ORDER BY is appended after the last filter, so the SQL text is complete before
            // any parameter is bound.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY patient_id, visit_id, order_no, order_sub_no").ToString());
            if (clsDocOrderQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsDocOrderQry.strPatientID);
            }
            if (clsDocOrderQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsDocOrderQry.nVisitID);
            }
            if (clsDocOrderQry.clsListRepeatIndicator != null && clsDocOrderQry.clsListRepeatIndicator.Count > 0)
            {
                clsQuery.SetParameterList("repeats", clsDocOrderQry.clsListRepeatIndicator.Select(eValue => (int)eValue).ToList());
            }
            if (clsDocOrderQry.clsListOrderClass != null && clsDocOrderQry.clsListOrderClass.Count > 0)
            {
                clsQuery.SetParameterList("classes", clsDocOrderQry.clsListOrderClass.Select(eValue => (int)eValue).ToList());
            }
            if (clsDocOrderQry.clsListOrderStatus != null && clsDocOrderQry.clsListOrderStatus.Count > 0)
            {
                clsQuery.SetParameterList("statuses", clsDocOrderQry.clsListOrderStatus.Select(eValue => (int)eValue).ToList());
            }
            if (clsDocOrderQry.nStartStopIndicator != null)
            {
                clsQuery.SetParam("start_stop_indicator", clsDocOrderQry.nStartStopIndicator);
            }
            if (clsDocOrderQry.lSerialNo != null)
            {
                clsQuery.SetParam("serial_no", clsDocOrderQry.lSerialNo);
            }
            if (clsDocOrderQry.lRelatedOrderSerialNo != null)
            {
                clsQuery.SetParam("related_order_serial_no", clsDocOrderQry.lRelatedOrderSerialNo);
            }
            if (clsDocOrderQry.clsListOrderNoAndOrderSubNo != null && clsDocOrderQry.clsListOrderNoAndOrderSubNo.Count > 0)
            {
                SetOrderNos(clsQuery, clsDocOrderQry.clsListOrderNoAndOrderSubNo);
            }
            // Binds all four related-key values for each item, whether null or not, under the same
            // rp/rv/ro/rs names. For an empty list the loop runs zero times, which matches the
            // SQL, where no branch was added.
            if (clsDocOrderQry.clsListRelatedOrderNoAndOrderSubNo != null)
            {
                for (int i = 0; i < clsDocOrderQry.clsListRelatedOrderNoAndOrderSubNo.Count; i++)
                {
                    IHDOrderNoAndOrderSubNo clsOrderNoAndOrderSubNo = clsDocOrderQry.clsListRelatedOrderNoAndOrderSubNo[i];
                    clsQuery.SetParam("rp" + i, clsOrderNoAndOrderSubNo.strPatientId).SetParam("rv" + i, clsOrderNoAndOrderSubNo.nVisitId).SetParam("ro" + i, clsOrderNoAndOrderSubNo.nOrderNo).SetParam("rs" + i, clsOrderNoAndOrderSubNo.nOrderSubNo);
                }
            }
            // Each doctor_orders row is mapped by DoctorOrderDAO.ReadDocOrder, and Fill's result
            // is returned as the count.
            return Fill(list, clsQuery, clsRow => DoctorOrderDAO.ReadDocOrder(clsRow));
        }

        /// <summary>
        /// 病区待执行医嘱：新开（状态 NEW）或新停（状态 STOP），按床标号、长期/临时
        /// </summary>
        public int SearchExecuteOrderList(IHDExecuteOrderQry clsExecuteOrderQry, ref IHDExecuteOrderList list)
        {
            // The inner join with pats_in_hospital keeps only orders whose patient and visit have
            // a row there. The left joins keep an order even when no name or bed row matches. The
            // bed is looked up through the ward and bed number stored in pats_in_hospital.
            StringBuilder sb = new StringBuilder("SELECT o.*, m.name, b.bed_label, h.billing_date_time FROM orders o"
                + " JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = o.patient_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no WHERE 1 = 1");
            if (clsExecuteOrderQry.strWardCode != null)
            {
                sb.Append(" AND h.ward_code = :ward_code");
            }
            if (clsExecuteOrderQry.strBedLabel != null)
            {
                // The bed label is compared on the left-joined bed_rec, so once a label is given,
                // orders with no matching bed row drop out.
                sb.Append(" AND b.bed_label = :bed_label");
            }
            // The repeat-indicator filter applies only to a non-null, non-empty list, as in the
            // other searches.
            if (clsExecuteOrderQry.eListRepeatIndicator != null && clsExecuteOrderQry.eListRepeatIndicator.Count > 0)
            {
                sb.Append(" AND o.repeat_indicator IN (:repeats)");
            }
            List<int> listStatus = new List<int>();
            if (clsExecuteOrderQry.eLIstExecuteOrderType != null)
            {
                foreach (IHDEnumExecuteOrderType clsEnumExecuteOrderType in clsExecuteOrderQry.eLIstExecuteOrderType)
                {
                    // Each requested type becomes an order status: NEW_STOP maps to STOP, and
                    // every other type maps to NEW. So the types [NEW_STOP, another] give the
                    // statuses [STOP, NEW] as ints. A null or empty type list adds no status
                    // filter.
                    listStatus.Add((int)(clsEnumExecuteOrderType == IHDEnumExecuteOrderType.NEW_STOP ? IHDEnumOrderStatus.STOP : IHDEnumOrderStatus.NEW));
                }
            }
            if (listStatus.Count > 0)
            {
                sb.Append(" AND o.order_status IN (:statuses)");
            }
            // Results come in bed-number order and then by order key, which groups each bed's
            // orders together.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY h.bed_no, o.order_no, o.order_sub_no").ToString());
            if (clsExecuteOrderQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsExecuteOrderQry.strWardCode);
            }
            if (clsExecuteOrderQry.strBedLabel != null)
            {
                clsQuery.SetParam("bed_label", clsExecuteOrderQry.strBedLabel);
            }
            if (clsExecuteOrderQry.eListRepeatIndicator != null && clsExecuteOrderQry.eListRepeatIndicator.Count > 0)
            {
                clsQuery.SetParameterList("repeats", clsExecuteOrderQry.eListRepeatIndicator.Select(eValue => (int)eValue).ToList());
            }
            if (listStatus.Count > 0)
            {
                // listStatus already holds ints, so it is bound without a further cast.
                clsQuery.SetParameterList("statuses", listStatus);
            }
            return Fill(list, clsQuery, clsRow =>
            {
                // FillOrder fills and returns the IHDExecuteOrder passed in, so this cast always
                // succeeds. The three extra fields come from the joined columns, which may be null
                // through the left joins and the billing column.
                IHDExecuteOrder clsExecuteOrder = (IHDExecuteOrder)FillOrder(clsRow, new IHDExecuteOrder());
                clsExecuteOrder.strName = ReadString(clsRow, "name");
                clsExecuteOrder.strBedLabel = ReadString(clsRow, "bed_label");
                clsExecuteOrder.dtBillingDateTime = ReadDateTime(clsRow, "billing_date_time");
                return clsExecuteOrder;
            });
        }

        /// <summary>
        /// 医嘱标签：病区在院病人的医嘱（按长期/临时、途径；按日期时取开始时间在范围内的，按打印标志 1 时取未打印的）
        /// </summary>
        public int SearchOrderLabelList(IHDOrderLabelQry clsOrderLabelQry, ref IHDOrderLabelInfoList list)
        {
            // As in SearchExecuteOrderList, the inner join limits results to orders with a
            // pats_in_hospital row. Name and department come from left joins that may find
            // nothing.
            StringBuilder sb = new StringBuilder("SELECT o.*, m.name, h.bed_no, h.diagnosis, h.nursing_class, d.dept_name FROM orders o"
                + " JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = o.patient_id LEFT JOIN dept_dict d ON d.dept_code = h.dept_code WHERE 1 = 1");
            if (clsOrderLabelQry.strWardCode != null)
            {
                sb.Append(" AND h.ward_code = :ward_code");
            }
            if (clsOrderLabelQry.clsRepeatIndicator != null && clsOrderLabelQry.clsRepeatIndicator.Count > 0)
            {
                sb.Append(" AND o.repeat_indicator IN (:repeats)");
            }
            // Administration values are strings and are bound as they are, without the int cast
            // that the enum lists get.
            if (clsOrderLabelQry.listAdministration != null && clsOrderLabelQry.listAdministration.Count > 0)
            {
                sb.Append(" AND o.administration IN (:admins)");
            }
            // Each date bound applies only when bSearchByDate is set and that bound is given, so
            // either end may be left open. Both bounds compare start_date_time and include the
            // bound value itself.
            if (clsOrderLabelQry.bSearchByDate && clsOrderLabelQry.dtStartDate != null)
            {
                sb.Append(" AND o.start_date_time >= :start_date");
            }
            if (clsOrderLabelQry.bSearchByDate && clsOrderLabelQry.dtEndDate != null)
            {
                sb.Append(" AND o.start_date_time <= :end_date");
            }
            // This condition keeps orders whose print_flag1 is NULL and binds no parameter, so the
            // binding pass below has no matching step.
            if (clsOrderLabelQry.bSearchByPrintFlag1)
            {
                sb.Append(" AND o.print_flag1 IS NULL");
            }
            // The ward, repeat, administration and date parameters below are bound under exactly
            // the tests that added their conditions.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY h.bed_no, o.order_no, o.order_sub_no").ToString());
            if (clsOrderLabelQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsOrderLabelQry.strWardCode);
            }
            if (clsOrderLabelQry.clsRepeatIndicator != null && clsOrderLabelQry.clsRepeatIndicator.Count > 0)
            {
                clsQuery.SetParameterList("repeats", clsOrderLabelQry.clsRepeatIndicator.Select(eValue => (int)eValue).ToList());
            }
            if (clsOrderLabelQry.listAdministration != null && clsOrderLabelQry.listAdministration.Count > 0)
            {
                clsQuery.SetParameterList("admins", clsOrderLabelQry.listAdministration);
            }
            if (clsOrderLabelQry.bSearchByDate && clsOrderLabelQry.dtStartDate != null)
            {
                clsQuery.SetParam("start_date", clsOrderLabelQry.dtStartDate);
            }
            if (clsOrderLabelQry.bSearchByDate && clsOrderLabelQry.dtEndDate != null)
            {
                clsQuery.SetParam("end_date", clsOrderLabelQry.dtEndDate);
            }
            // Maps only the columns the label needs, plus the patient name, bed number,
            // department, diagnosis and nursing class from the joined tables. The print_flag3 read
            // here is the column that UpdateOrderPrintFlag3 writes.
            return Fill(list, clsQuery, clsRow => new IHDOrderLabelInfo
            {
                strPatientID = ReadString(clsRow, "patient_id"), nVisitID = ReadInt(clsRow, "visit_id"), nOrderNo = ReadInt(clsRow, "order_no"), nOrderSubNo = ReadInt(clsRow, "order_sub_no"),
                eOrderRepeatIndicator = ReadEnum<IHDEnumOrderRepeatIndicator>(clsRow, "repeat_indicator"), strOrderText = ReadString(clsRow, "order_text"),
                dDosage = ReadDouble(clsRow, "dosage"), strDosageUnits = ReadString(clsRow, "dosage_units"), strFrequency = ReadString(clsRow, "frequency"),
                nFreqCounter = ReadInt(clsRow, "freq_counter"), nFreqInterval = ReadInt(clsRow, "freq_interval"), strFreqIntervalUnits = ReadString(clsRow, "freq_interval_unit"),
                eOrderStatus = ReadEnum<IHDEnumOrderStatus>(clsRow, "order_status"), strPatientName = ReadString(clsRow, "name"), nBedNo = ReadInt(clsRow, "bed_no"),
                strDeptName = ReadString(clsRow, "dept_name"), strAdministration = ReadString(clsRow, "administration"), strPerformSchedule = ReadString(clsRow, "perform_schedule"),
                strPrintFlag1 = ReadString(clsRow, "print_flag1"), strPrintFlag3 = ReadString(clsRow, "print_flag3"), dtStartDate = ReadDateTime(clsRow, "start_date_time"),
                strDiagnosis = ReadString(clsRow, "diagnosis"), eNursingClass = ReadEnum<IHDEnumNursingClass>(clsRow, "nursing_class")
            });
        }

        /// <summary>
        /// 查医嘱：状态、类别、长期/临时、医嘱内容、开始时间范围、计价属性、是否执行过与医嘱号列表
        /// </summary>
        public int SearchOrderList(IHDOrderQry clsOrderQry, ref IHDOrderList list)
        {
            // This search has no direct patient or visit filter; those narrow it only through the
            // order-number list. With no fields set, every order is returned.
            StringBuilder sb = new StringBuilder("SELECT * FROM orders WHERE 1 = 1");
            if (clsOrderQry.clsListOrderStatus != null && clsOrderQry.clsListOrderStatus.Count > 0)
            {
                sb.Append(" AND order_status IN (:statuses)");
            }
            if (clsOrderQry.clsListOrderClass != null && clsOrderQry.clsListOrderClass.Count > 0)
            {
                sb.Append(" AND order_class IN (:classes)");
            }
            if (clsOrderQry.eListRepeatIndicator != null && clsOrderQry.eListRepeatIndicator.Count > 0)
            {
                sb.Append(" AND repeat_indicator IN (:repeats)");
            }
            if (clsOrderQry.strOrderText != null)
            {
                // order_text must match exactly, with no pattern matching.
                sb.Append(" AND order_text = :order_text");
            }
            if (clsOrderQry.dtStartDateTimeFrom != null)
            {
                sb.Append(" AND start_date_time >= :start_from");
            }
            if (clsOrderQry.dtStartDateTimeTo != null)
            {
                sb.Append(" AND start_date_time <= :start_to");
            }
            // Billing attributes are cast to int like the other enum lists when bound.
            if (clsOrderQry.clsListBillingAttr != null && clsOrderQry.clsListBillingAttr.Count > 0)
            {
                sb.Append(" AND billing_attr IN (:billing_attrs)");
            }
            // bHasLastPerformDateTime works three ways: null adds no filter, true keeps rows with
            // a last_perform_date_time, and false keeps rows without one. No parameter is bound
            // for it.
            if (clsOrderQry.bHasLastPerformDateTime != null)
            {
                sb.Append(clsOrderQry.bHasLastPerformDateTime.Value ? " AND last_perform_date_time IS NOT NULL" : " AND last_perform_date_time IS NULL");
            }
            if (clsOrderQry.clsListOrderNoAndOrderSubNo != null && clsOrderQry.clsListOrderNoAndOrderSubNo.Count > 0)
            {
                AppendOrderNos(sb, clsOrderQry.clsListOrderNoAndOrderSubNo, "");
            }
            // The ORDER BY goes on last. The binding pass then repeats each earlier test in the
            // same order, so that each named parameter in the text gets a value.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY patient_id, visit_id, order_no, order_sub_no").ToString());
            if (clsOrderQry.clsListOrderStatus != null && clsOrderQry.clsListOrderStatus.Count > 0)
            {
                clsQuery.SetParameterList("statuses", clsOrderQry.clsListOrderStatus.Select(eValue => (int)eValue).ToList());
            }
            if (clsOrderQry.clsListOrderClass != null && clsOrderQry.clsListOrderClass.Count > 0)
            {
                clsQuery.SetParameterList("classes", clsOrderQry.clsListOrderClass.Select(eValue => (int)eValue).ToList());
            }
            if (clsOrderQry.eListRepeatIndicator != null && clsOrderQry.eListRepeatIndicator.Count > 0)
            {
                clsQuery.SetParameterList("repeats", clsOrderQry.eListRepeatIndicator.Select(eValue => (int)eValue).ToList());
            }
            if (clsOrderQry.strOrderText != null)
            {
                clsQuery.SetParam("order_text", clsOrderQry.strOrderText);
            }
            if (clsOrderQry.dtStartDateTimeFrom != null)
            {
                clsQuery.SetParam("start_from", clsOrderQry.dtStartDateTimeFrom);
            }
            if (clsOrderQry.dtStartDateTimeTo != null)
            {
                clsQuery.SetParam("start_to", clsOrderQry.dtStartDateTimeTo);
            }
            if (clsOrderQry.clsListBillingAttr != null && clsOrderQry.clsListBillingAttr.Count > 0)
            {
                clsQuery.SetParameterList("billing_attrs", clsOrderQry.clsListBillingAttr.Select(eValue => (int)eValue).ToList());
            }
            if (clsOrderQry.clsListOrderNoAndOrderSubNo != null && clsOrderQry.clsListOrderNoAndOrderSubNo.Count > 0)
            {
                SetOrderNos(clsQuery, clsOrderQry.clsListOrderNoAndOrderSubNo);
            }
            // Each row is mapped through FillOrder into a new IHDOrder, and Fill's result is
            // returned.
            return Fill(list, clsQuery, clsRow => FillOrder(clsRow, new IHDOrder()));
        }
    }
}
