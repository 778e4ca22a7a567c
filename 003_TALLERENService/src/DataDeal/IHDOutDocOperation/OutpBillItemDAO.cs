/*
 * Reads and writes outpatient bill items, their temp copies, current prices and order records with
 * SQL on one NHibernate session. Single items are addressed by visit date, visit number and item
 * number. Patient-level queries reach items through BY_PATIENT_OUTP, which maps a patient id and
 * outp id to visits listed in an order table. ReadBillItem turns each row into an
 * IHDTBDOutpBillItems for the permanent and temp reads alike. Some methods hand work to
 * OutpPrescDAO or OutpOrderDescDAO built on this DAO's own session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ModelMapping;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpBillItemDAO：数据访问
    /// </summary>
    public class OutpBillItemDAO : DAOBase
    {
        public OutpBillItemDAO(ISession session) : base(session) { }

        /// <summary>
        /// Filter fragment: {0} is the order table name, and the bill table must be aliased b. It
        /// keeps items whose (visit_date, visit_no) pair is one of the visits that table lists for
        /// :patient_id and :outp_id, so callers must set both parameters. Example: if
        /// outp_order_desc holds visits (d1, 7) and (d1, 8) for the patient, only items of those
        /// two visits match. It starts with " AND", so it must follow an existing condition.
        /// </summary>
        private const string BY_PATIENT_OUTP = " AND (b.visit_date, b.visit_no) IN (SELECT visit_date, visit_no FROM {0} WHERE patient_id = :patient_id AND outp_id = :outp_id)";

        /// <summary>
        /// Shared row mapper for outp_bill_items and outp_bill_items_temp. A null visit date
        /// becomes DateTime.MinValue and a null visit or item number becomes 0; all other fields
        /// take whatever the Read helpers return.
        /// </summary>
        private static IHDTBDOutpBillItems ReadBillItem(IDictionary clsRow)
        {
            IHDTBDOutpBillItems clsTBDOutpBillItems = new IHDTBDOutpBillItems();
            clsTBDOutpBillItems.dtVisitDate = ReadDateTime(clsRow, "visit_date") ?? DateTime.MinValue;
            clsTBDOutpBillItems.nVisitNO = ReadInt(clsRow, "visit_no") ?? 0;
            clsTBDOutpBillItems.strRcptNo = ReadString(clsRow, "rcpt_no");
            clsTBDOutpBillItems.nItemNO = ReadInt(clsRow, "item_no") ?? 0;
            clsTBDOutpBillItems.strItemClass = ReadString(clsRow, "item_class");
            clsTBDOutpBillItems.strClassOnRcpt = ReadString(clsRow, "class_on_rcpt");
            clsTBDOutpBillItems.strItemCode = ReadString(clsRow, "item_code");
            clsTBDOutpBillItems.strItemName = ReadString(clsRow, "item_name");
            clsTBDOutpBillItems.strItemSpec = ReadString(clsRow, "item_spec");
            clsTBDOutpBillItems.dAmount = ReadDouble(clsRow, "amount");
            clsTBDOutpBillItems.strUnit = ReadString(clsRow, "units");
            clsTBDOutpBillItems.strPerformedBy = ReadString(clsRow, "performed_by");
            clsTBDOutpBillItems.dCost = ReadDouble(clsRow, "costs");
            clsTBDOutpBillItems.dCharge = ReadDouble(clsRow, "charges");
            clsTBDOutpBillItems.dSpecialCharge = ReadDouble(clsRow, "special_charge");
            clsTBDOutpBillItems.dPurchasePrice = ReadDouble(clsRow, "purchase_price");
            clsTBDOutpBillItems.strMinusFlag = ReadString(clsRow, "minus_flag");
            return clsTBDOutpBillItems;
        }

        /// <summary>
        /// 插入一组门诊费用项目，返回插入的行数
        /// </summary>
        public int InsertOutpBillItemList(IHDTBDOutpBillItemsList clsListOutpBillItem)
        {
            // Each insert goes through OutpPrescDAO on this same session; the counts are summed,
            // so an empty list returns 0.
            OutpPrescDAO clsDAO = new OutpPrescDAO(m_clsSession);
            int nRut = 0;
            foreach (IHDTBDOutpBillItems clsTBDOutpBillItems in clsListOutpBillItem)
            {
                nRut += clsDAO.InsertOutpBillItems(clsTBDOutpBillItems);
            }
            return nRut;
        }

        /// <summary>
        /// 按就诊日期、就诊号、项目序号改门诊费用项目
        /// </summary>
        public int UpdateOutpBillItem(IHDTBDOutpBillItems clsTBDOutpBillItems)
        {
            // All non-key columns are overwritten from the object, null fields included;
            // visit_date, visit_no and item_no only select the row and are never changed here.
            return Execute(Sql("UPDATE outp_bill_items SET rcpt_no = :rcpt_no, item_class = :item_class, class_on_rcpt = :class_on_rcpt, item_code = :item_code,"
                + " item_name = :item_name, item_spec = :item_spec, amount = :amount, units = :units, performed_by = :performed_by, costs = :costs,"
                + " charges = :charges, special_charge = :special_charge, purchase_price = :purchase_price, minus_flag = :minus_flag"
                + " WHERE visit_date = :visit_date AND visit_no = :visit_no AND item_no = :item_no")
                .SetParam("rcpt_no", clsTBDOutpBillItems.strRcptNo).SetParam("item_class", clsTBDOutpBillItems.strItemClass).SetParam("class_on_rcpt", clsTBDOutpBillItems.strClassOnRcpt).SetParam("item_code", clsTBDOutpBillItems.strItemCode)
                .SetParam("item_name", clsTBDOutpBillItems.strItemName).SetParam("item_spec", clsTBDOutpBillItems.strItemSpec).SetParam("amount", clsTBDOutpBillItems.dAmount).SetParam("units", clsTBDOutpBillItems.strUnit)
                .SetParam("performed_by", clsTBDOutpBillItems.strPerformedBy).SetParam("costs", clsTBDOutpBillItems.dCost).SetParam("charges", clsTBDOutpBillItems.dCharge).SetParam("special_charge", clsTBDOutpBillItems.dSpecialCharge)
                .SetParam("purchase_price", clsTBDOutpBillItems.dPurchasePrice).SetParam("minus_flag", clsTBDOutpBillItems.strMinusFlag)
                .SetParam("visit_date", clsTBDOutpBillItems.dtVisitDate).SetParam("visit_no", clsTBDOutpBillItems.nVisitNO).SetParam("item_no", clsTBDOutpBillItems.nItemNO));
        }

        /// <summary>
        /// 删除一个门诊费用项目
        /// </summary>
        public int DeleteOutpBillItem(DateTime dtVisitDate, int nVisitNo, int nItemNo)
        {
            return Execute(Sql("DELETE FROM outp_bill_items WHERE visit_date = :visit_date AND visit_no = :visit_no AND item_no = :item_no")
                .SetParam("visit_date", dtVisitDate).SetParam("visit_no", nVisitNo).SetParam("item_no", nItemNo));
        }

        /// <summary>
        /// 一次就诊的门诊费用项目，按项目序号
        /// </summary>
        public int GetOutpBillItems(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpBillItemsList clsListOutpBillItem)
        {
            // ORDER BY item_no returns the visit's items in item-number order.
            return Fill(clsListOutpBillItem, Sql("SELECT * FROM outp_bill_items WHERE visit_date = :visit_date AND visit_no = :visit_no ORDER BY item_no")
                .SetParam("visit_date", dtVisitDate).SetParam("visit_no", nVisitNO), ReadBillItem);
        }

        /// <summary>
        /// 病人某次门诊（按医嘱主记录）的费用项目
        /// </summary>
        public int GetOutpBillItemsByPatId(string strPatientID, int nOutpID, ref IHDTBDOutpBillItemsList clsOutpBillItemList)
        {
            // "WHERE 1 = 1" gives the fragment's leading AND something to attach to. Rows are
            // ordered by visit, then item number.
            return Fill(clsOutpBillItemList, Sql("SELECT b.* FROM outp_bill_items b WHERE 1 = 1" + string.Format(BY_PATIENT_OUTP, "outp_order_desc")
                + " ORDER BY b.visit_date, b.visit_no, b.item_no").SetParam("patient_id", strPatientID).SetParam("outp_id", nOutpID), ReadBillItem);
        }

        /// <summary>
        /// 项目的现行价格
        /// </summary>
        public int GetItemCosts(string strItemCode, char chItemClass, ref IHDTBDOutpPriceInfoList clsCharge)
        {
            // Only prices in force now are returned: start_date at or before the current timestamp
            // and stop_date either null or later. Example: a row whose stop_date equals the
            // current timestamp is left out, because the test is strictly greater.
            return Fill(clsCharge, Sql("SELECT * FROM price_list WHERE item_code = :item_code AND item_class = :item_class AND start_date <= LOCALTIMESTAMP"
                + " AND (stop_date IS NULL OR stop_date > LOCALTIMESTAMP) ORDER BY item_spec, units").SetParam("item_code", strItemCode).SetParam("item_class", chItemClass), clsRow =>
            {
                IHDTBDOutpPriceInfo clsTBDOutpPriceInfo = new IHDTBDOutpPriceInfo();
                clsTBDOutpPriceInfo.strItemCode = ReadString(clsRow, "item_code");
                // A null item class is read as a space character rather than left empty.
                clsTBDOutpPriceInfo.chItemClass = ReadChar(clsRow, "item_class") ?? ' ';
                clsTBDOutpPriceInfo.strItemSpec = ReadString(clsRow, "item_spec");
                clsTBDOutpPriceInfo.strUnits = ReadString(clsRow, "units");
                clsTBDOutpPriceInfo.dPrice = ReadDouble(clsRow, "price");
                clsTBDOutpPriceInfo.strPerformanceBy = ReadString(clsRow, "performed_by");
                clsTBDOutpPriceInfo.chClassOnOutpRcpt = ReadChar(clsRow, "class_on_outp_rcpt");
                return clsTBDOutpPriceInfo;
            });
        }

        /// <summary>
        /// 病人某次门诊费用项目的最大序号（没有为 0）
        /// </summary>
        public int GetMaxItemCode(string strPatCode, int nOutpCode, ref int nItemCode)
        {
            // COALESCE turns "no rows" into 0. Example: items numbered 1, 2 and 5 across the
            // patient's visits give 5; no items give 0.
            nItemCode = Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(b.item_no), 0) FROM outp_bill_items b WHERE 1 = 1" + string.Format(BY_PATIENT_OUTP, "outp_order_desc"))
                .SetParam("patient_id", strPatCode).SetParam("outp_id", nOutpCode)));
            // The return value is 1 whether or not any item was found; the result travels only in
            // nItemCode.
            return 1;
        }

        /// <summary>
        /// 病人某次门诊按收费标志（和执行科室）最近一张处方的就诊号和就诊日期
        /// </summary>
        public int GetClinicIndexAndTime(string strPatCode, int nOutpCode, int nChargeFlag, string strPerformedBy, ref int nVisitNo, ref DateTime dtVisitDate)
        {
            // The EXISTS clause is added only when strPerformedBy is not null. It keeps
            // prescriptions with at least one bill item from that performing department. Newest
            // visit date first, then highest visit number.
            ISQLQuery clsQuery = Sql("SELECT m.visit_no, m.visit_date FROM outp_doctor_presc_master m WHERE m.patient_id = :patient_id AND m.outp_id = :outp_id"
                + " AND m.charge_flag = :charge_flag" + (strPerformedBy != null ? " AND EXISTS (SELECT 1 FROM outp_bill_items b WHERE b.visit_date = m.visit_date"
                + " AND b.visit_no = m.visit_no AND b.performed_by = :performed_by)" : "") + " ORDER BY m.visit_date DESC, m.visit_no DESC")
                .SetParam("patient_id", strPatCode).SetParam("outp_id", nOutpCode).SetParam("charge_flag", nChargeFlag);
            // This condition must match the one that builds the SQL above, so :performed_by is set
            // exactly when the query contains it.
            if (strPerformedBy != null)
            {
                clsQuery.SetParam("performed_by", strPerformedBy);
            }
            IList<IDictionary> list = Select(clsQuery);
            if (list.Count > 0)
            {
                // Only the first row, the newest visit, fills the ref values.
                nVisitNo = ReadInt(list[0], "visit_no") ?? 0;
                dtVisitDate = ReadDateTime(list[0], "visit_date") ?? DateTime.MinValue;
            }
            // The count of all matching prescriptions is returned, not 1. When it is 0, nVisitNo
            // and dtVisitDate keep the values the caller passed in.
            return list.Count;
        }

        /// <summary>
        /// 删除一次就诊的医嘱主记录
        /// </summary>
        public int DeleteOrderInfo(int nVisitCode, DateTime dtVisitTime)
        {
            // Deletes every order record of the visit, not one row.
            return Execute(Sql("DELETE FROM outp_order_desc WHERE visit_no = :visit_no AND visit_date = :visit_date").SetParam("visit_no", nVisitCode).SetParam("visit_date", dtVisitTime));
        }

        /// <summary>
        /// 删除一次就诊的全部费用项目
        /// </summary>
        public int DeleteOutpBillItems(int nVisitCode, DateTime dtVisitTime)
        {
            return Execute(Sql("DELETE FROM outp_bill_items WHERE visit_no = :visit_no AND visit_date = :visit_date").SetParam("visit_no", nVisitCode).SetParam("visit_date", dtVisitTime));
        }

        /// <summary>
        /// 删除病人某次门诊已划价的一个费用项目
        /// </summary>
        public int DeleteLocalValuation(int nOutpCode, string strPatCode, int nItemCode)
        {
            // Every item with this item number in any of the patient's visits under nOutpCode is
            // deleted. Example: if two such visits both hold item 3, both rows go.
            return Execute(Sql("DELETE FROM outp_bill_items b WHERE b.item_no = :item_no" + string.Format(BY_PATIENT_OUTP, "outp_order_desc"))
                .SetParam("item_no", nItemCode).SetParam("patient_id", strPatCode).SetParam("outp_id", nOutpCode));
        }

        /// <summary>
        /// 保存一组医嘱主记录，返回插入的行数
        /// </summary>
        public int SaveClinicOrderInfo(IHDTBDOutpOrderDescList clsClinicOrder)
        {
            // Inserts go through OutpOrderDescDAO on this same session, one call per order; the
            // sum is returned, 0 for an empty list.
            OutpOrderDescDAO clsDAO = new OutpOrderDescDAO(m_clsSession);
            int nRut = 0;
            foreach (IHDTBDOutpOrderDesc clsTBDOutpOrderDesc in clsClinicOrder)
            {
                nRut += clsDAO.InsertOutpOrderDesc(clsTBDOutpOrderDesc);
            }
            return nRut;
        }

        /// <summary>
        /// 插入医生助手记录
        /// </summary>
        public int SaveOutpDoctorAssistant(OutpDoctorAssistant clsOutpDoctorAssistant)
        {
            return Execute(Sql("INSERT INTO outp_doctor_assistant (visit_date, visit_no, patient_id, doctor, assistant) VALUES (:visit_date, :visit_no, :patient_id, :doctor, :assistant)")
                .SetParam("visit_date", clsOutpDoctorAssistant.VisitDate).SetParam("visit_no", clsOutpDoctorAssistant.VisitNo).SetParam("patient_id", clsOutpDoctorAssistant.PatientId).SetParam("doctor", clsOutpDoctorAssistant.Doctor).SetParam("assistant", clsOutpDoctorAssistant.Assistant));
        }

        /// <summary>
        /// 删除一次就诊的医嘱暂存
        /// </summary>
        public int DeleteOutpOrderDescTemp(int nVisitNo, DateTime dtVisitDate)
        {
            // This method takes the visit number first, but OutpPrescDAO takes the date first; the
            // arguments are swapped here to match.
            return new OutpPrescDAO(m_clsSession).DelOutpOrderDescTemp(dtVisitDate, nVisitNo);
        }

        /// <summary>
        /// 删除一次就诊的费用项目暂存
        /// </summary>
        public int DeleteOutpBillItemsTemp(int nVisitNo, DateTime dtVisitDate)
        {
            return new OutpPrescDAO(m_clsSession).DelOutpBillItemsTemp(dtVisitDate, nVisitNo);
        }

        /// <summary>
        /// 插入医嘱暂存
        /// </summary>
        public int SaveOutpOrderDescTemp(OutpOrderDesc clsOutpOrderDesc)
        {
            return Execute(Sql("INSERT INTO outp_order_desc_temp (patient_id, outp_id, visit_date, visit_no, presc_indicator, ordered_by_dept, ordered_by_doctor)"
                + " VALUES (:patient_id, :outp_id, :visit_date, :visit_no, :presc_indicator, :ordered_by_dept, :ordered_by_doctor)")
                .SetParam("patient_id", clsOutpOrderDesc.PatientId).SetParam("outp_id", clsOutpOrderDesc.OutpId).SetParam("visit_date", clsOutpOrderDesc.VisitDate).SetParam("visit_no", clsOutpOrderDesc.VisitNo)
                .SetParam("presc_indicator", clsOutpOrderDesc.PrescIndicator).SetParam("ordered_by_dept", clsOutpOrderDesc.OrderedByDept).SetParam("ordered_by_doctor", clsOutpOrderDesc.OrderedByDoctor));
        }

        /// <summary>
        /// 插入一组费用项目暂存，返回插入的行数
        /// </summary>
        public int SaveOutpBillItemsTemp(IHDTBDOutpBillItemsList clsOutpBillItemsTemp)
        {
            int nRut = 0;
            foreach (IHDTBDOutpBillItems clsTBDOutpBillItems in clsOutpBillItemsTemp)
            {
                // One insert per item, writing 14 columns. special_charge, purchase_price and
                // minus_flag are not written to the temp table.
                nRut += Execute(Sql("INSERT INTO outp_bill_items_temp (visit_date, visit_no, rcpt_no, item_no, item_class, class_on_rcpt, item_code, item_name,"
                    + " item_spec, amount, units, performed_by, costs, charges) VALUES (:visit_date, :visit_no, :rcpt_no, :item_no, :item_class, :class_on_rcpt,"
                    + " :item_code, :item_name, :item_spec, :amount, :units, :performed_by, :costs, :charges)")
                    .SetParam("visit_date", clsTBDOutpBillItems.dtVisitDate).SetParam("visit_no", clsTBDOutpBillItems.nVisitNO).SetParam("rcpt_no", clsTBDOutpBillItems.strRcptNo).SetParam("item_no", clsTBDOutpBillItems.nItemNO).SetParam("item_class", clsTBDOutpBillItems.strItemClass)
                    .SetParam("class_on_rcpt", clsTBDOutpBillItems.strClassOnRcpt).SetParam("item_code", clsTBDOutpBillItems.strItemCode).SetParam("item_name", clsTBDOutpBillItems.strItemName).SetParam("item_spec", clsTBDOutpBillItems.strItemSpec)
                    .SetParam("amount", clsTBDOutpBillItems.dAmount).SetParam("units", clsTBDOutpBillItems.strUnit).SetParam("performed_by", clsTBDOutpBillItems.strPerformedBy).SetParam("costs", clsTBDOutpBillItems.dCost).SetParam("charges", clsTBDOutpBillItems.dCharge));
            }
            return nRut;
        }

        /// <summary>
        /// 病人某次门诊（按医嘱暂存）的费用项目暂存
        /// </summary>
        public int GetOutBillItemsTemp(string strPatientID, int nOutpID, ref IHDTBDOutpBillItemsList clsOutpBillItemList)
        {
            // Same query as GetOutpBillItemsByPatId, but against the temp tables. Visits are found
            // through outp_order_desc_temp, so only items whose visit has a temp order record are
            // returned.
            return Fill(clsOutpBillItemList, Sql("SELECT b.* FROM outp_bill_items_temp b WHERE 1 = 1" + string.Format(BY_PATIENT_OUTP, "outp_order_desc_temp")
                + " ORDER BY b.visit_date, b.visit_no, b.item_no").SetParam("patient_id", strPatientID).SetParam("outp_id", nOutpID), ReadBillItem);
        }
    }
}
