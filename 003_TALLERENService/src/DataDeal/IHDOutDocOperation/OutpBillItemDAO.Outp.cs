using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;
using ModelMapping;

namespace DataDeal.IHDOutDocOperation
{
    public partial class OutpBillItemDAO
    {
        private const string BY_PATIENT_OUTP = " AND (b.visit_date, b.visit_no) IN (SELECT visit_date, visit_no FROM {0} WHERE patient_id = :patient_id AND outp_id = :outp_id)";

        private static IHDTBDOutpBillItems ReadBillItem(IDictionary r)
        {
            IHDTBDOutpBillItems c = new IHDTBDOutpBillItems();
            c.dtVisitDate = DT(r, "visit_date") ?? DateTime.MinValue;
            c.nVisitNO = N(r, "visit_no") ?? 0;
            c.strRcptNo = S(r, "rcpt_no");
            c.nItemNO = N(r, "item_no") ?? 0;
            c.strItemClass = S(r, "item_class");
            c.strClassOnRcpt = S(r, "class_on_rcpt");
            c.strItemCode = S(r, "item_code");
            c.strItemName = S(r, "item_name");
            c.strItemSpec = S(r, "item_spec");
            c.dAmount = D(r, "amount");
            c.strUnit = S(r, "units");
            c.strPerformedBy = S(r, "performed_by");
            c.dCost = D(r, "costs");
            c.dCharge = D(r, "charges");
            c.dSpecialCharge = D(r, "special_charge");
            c.dPurchasePrice = D(r, "purchase_price");
            c.strMinusFlag = S(r, "minus_flag");
            return c;
        }

        /// <summary>
        /// 插入一组门诊费用项目，返回插入的行数
        /// </summary>
        public int InsertOutpBillItemList(IHDTBDOutpBillItemsList clsListOutpBillItem)
        {
            OutpPrescDAO clsDAO = new OutpPrescDAO(m_clsSession);
            int nRut = 0;
            foreach (IHDTBDOutpBillItems c in clsListOutpBillItem)
            {
                nRut += clsDAO.InsertOutpBillItems(c);
            }
            return nRut;
        }

        /// <summary>
        /// 按就诊日期、就诊号、项目序号改门诊费用项目
        /// </summary>
        public int UpdateOutpBillItem(IHDTBDOutpBillItems c)
        {
            return Execute(Sql("UPDATE outp_bill_items SET rcpt_no = :rcpt_no, item_class = :item_class, class_on_rcpt = :class_on_rcpt, item_code = :item_code,"
                + " item_name = :item_name, item_spec = :item_spec, amount = :amount, units = :units, performed_by = :performed_by, costs = :costs,"
                + " charges = :charges, special_charge = :special_charge, purchase_price = :purchase_price, minus_flag = :minus_flag"
                + " WHERE visit_date = :visit_date AND visit_no = :visit_no AND item_no = :item_no")
                .P("rcpt_no", c.strRcptNo).P("item_class", c.strItemClass).P("class_on_rcpt", c.strClassOnRcpt).P("item_code", c.strItemCode)
                .P("item_name", c.strItemName).P("item_spec", c.strItemSpec).P("amount", c.dAmount).P("units", c.strUnit)
                .P("performed_by", c.strPerformedBy).P("costs", c.dCost).P("charges", c.dCharge).P("special_charge", c.dSpecialCharge)
                .P("purchase_price", c.dPurchasePrice).P("minus_flag", c.strMinusFlag)
                .P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNO).P("item_no", c.nItemNO));
        }

        /// <summary>
        /// 删除一个门诊费用项目
        /// </summary>
        public int DeleteOutpBillItem(DateTime dtVisitDate, int nVisitNo, int nItemNo)
        {
            return Execute(Sql("DELETE FROM outp_bill_items WHERE visit_date = :visit_date AND visit_no = :visit_no AND item_no = :item_no")
                .P("visit_date", dtVisitDate).P("visit_no", nVisitNo).P("item_no", nItemNo));
        }

        /// <summary>
        /// 一次就诊的门诊费用项目，按项目序号
        /// </summary>
        public int GetOutpBillItems(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpBillItemsList clsListOutpBillItem)
        {
            return Fill(clsListOutpBillItem, Sql("SELECT * FROM outp_bill_items WHERE visit_date = :visit_date AND visit_no = :visit_no ORDER BY item_no")
                .P("visit_date", dtVisitDate).P("visit_no", nVisitNO), ReadBillItem);
        }

        /// <summary>
        /// 病人某次门诊（按医嘱主记录）的费用项目
        /// </summary>
        public int GetOutpBillItemsByPatId(string strPatientID, int nOutpID, ref IHDTBDOutpBillItemsList clsOutpBillItemList)
        {
            return Fill(clsOutpBillItemList, Sql("SELECT b.* FROM outp_bill_items b WHERE 1 = 1" + string.Format(BY_PATIENT_OUTP, "outp_order_desc")
                + " ORDER BY b.visit_date, b.visit_no, b.item_no").P("patient_id", strPatientID).P("outp_id", nOutpID), ReadBillItem);
        }

        /// <summary>
        /// 项目的现行价格
        /// </summary>
        public int GetItemCosts(string strItemCode, char chItemClass, ref IHDTBDOutpPriceInfoList clsCharge)
        {
            return Fill(clsCharge, Sql("SELECT * FROM price_list WHERE item_code = :item_code AND item_class = :item_class AND start_date <= LOCALTIMESTAMP"
                + " AND (stop_date IS NULL OR stop_date > LOCALTIMESTAMP) ORDER BY item_spec, units").P("item_code", strItemCode).P("item_class", chItemClass), r =>
            {
                IHDTBDOutpPriceInfo c = new IHDTBDOutpPriceInfo();
                c.strItemCode = S(r, "item_code");
                c.chItemClass = C(r, "item_class") ?? ' ';
                c.strItemSpec = S(r, "item_spec");
                c.strUnits = S(r, "units");
                c.dPrice = D(r, "price");
                c.strPerformanceBy = S(r, "performed_by");
                c.chClassOnOutpRcpt = C(r, "class_on_outp_rcpt");
                return c;
            });
        }

        /// <summary>
        /// 病人某次门诊费用项目的最大序号（没有为 0）
        /// </summary>
        public int GetMaxItemCode(string strPatCode, int nOutpCode, ref int nItemCode)
        {
            nItemCode = Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(b.item_no), 0) FROM outp_bill_items b WHERE 1 = 1" + string.Format(BY_PATIENT_OUTP, "outp_order_desc"))
                .P("patient_id", strPatCode).P("outp_id", nOutpCode)));
            return 1;
        }

        /// <summary>
        /// 病人某次门诊按收费标志（和执行科室）最近一张处方的就诊号和就诊日期
        /// </summary>
        public int GetClinicIndexAndTime(string strPatCode, int nOutpCode, int nChargeFlag, string strPerformedBy, ref int nVisitNo, ref DateTime dtVisitDate)
        {
            ISQLQuery q = Sql("SELECT m.visit_no, m.visit_date FROM outp_doctor_presc_master m WHERE m.patient_id = :patient_id AND m.outp_id = :outp_id"
                + " AND m.charge_flag = :charge_flag" + (strPerformedBy != null ? " AND EXISTS (SELECT 1 FROM outp_bill_items b WHERE b.visit_date = m.visit_date"
                + " AND b.visit_no = m.visit_no AND b.performed_by = :performed_by)" : "") + " ORDER BY m.visit_date DESC, m.visit_no DESC")
                .P("patient_id", strPatCode).P("outp_id", nOutpCode).P("charge_flag", nChargeFlag);
            if (strPerformedBy != null) q.P("performed_by", strPerformedBy);
            IList<IDictionary> list = Select(q);
            if (list.Count > 0)
            {
                nVisitNo = N(list[0], "visit_no") ?? 0;
                dtVisitDate = DT(list[0], "visit_date") ?? DateTime.MinValue;
            }
            return list.Count;
        }

        /// <summary>
        /// 删除一次就诊的医嘱主记录
        /// </summary>
        public int DeleteOrderInfo(int nVisitCode, DateTime dtVisitTime)
        {
            return Execute(Sql("DELETE FROM outp_order_desc WHERE visit_no = :visit_no AND visit_date = :visit_date").P("visit_no", nVisitCode).P("visit_date", dtVisitTime));
        }

        /// <summary>
        /// 删除一次就诊的全部费用项目
        /// </summary>
        public int DeleteOutpBillItems(int nVisitCode, DateTime dtVisitTime)
        {
            return Execute(Sql("DELETE FROM outp_bill_items WHERE visit_no = :visit_no AND visit_date = :visit_date").P("visit_no", nVisitCode).P("visit_date", dtVisitTime));
        }

        /// <summary>
        /// 删除病人某次门诊已划价的一个费用项目
        /// </summary>
        public int DeleteLocalValuation(int nOutpCode, string strPatCode, int nItemCode)
        {
            return Execute(Sql("DELETE FROM outp_bill_items b WHERE b.item_no = :item_no" + string.Format(BY_PATIENT_OUTP, "outp_order_desc"))
                .P("item_no", nItemCode).P("patient_id", strPatCode).P("outp_id", nOutpCode));
        }

        /// <summary>
        /// 保存一组医嘱主记录，返回插入的行数
        /// </summary>
        public int SaveClinicOrderInfo(IHDTBDOutpOrderDescList clsClinicOrder)
        {
            OutpOrderDescDAO clsDAO = new OutpOrderDescDAO(m_clsSession);
            int nRut = 0;
            foreach (IHDTBDOutpOrderDesc c in clsClinicOrder)
            {
                nRut += clsDAO.InsertOutpOrderDesc(c);
            }
            return nRut;
        }

        /// <summary>
        /// 插入医生助手记录
        /// </summary>
        public int SaveOutpDoctorAssistant(OutpDoctorAssistant c)
        {
            return Execute(Sql("INSERT INTO outp_doctor_assistant (visit_date, visit_no, patient_id, doctor, assistant) VALUES (:visit_date, :visit_no, :patient_id, :doctor, :assistant)")
                .P("visit_date", c.VisitDate).P("visit_no", c.VisitNo).P("patient_id", c.PatientId).P("doctor", c.Doctor).P("assistant", c.Assistant));
        }

        /// <summary>
        /// 删除一次就诊的医嘱暂存
        /// </summary>
        public int DeleteOutpOrderDescTemp(int nVisitNo, DateTime dtVisitDate)
        {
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
        public int SaveOutpOrderDescTemp(OutpOrderDesc c)
        {
            return Execute(Sql("INSERT INTO outp_order_desc_temp (patient_id, outp_id, visit_date, visit_no, presc_indicator, ordered_by_dept, ordered_by_doctor)"
                + " VALUES (:patient_id, :outp_id, :visit_date, :visit_no, :presc_indicator, :ordered_by_dept, :ordered_by_doctor)")
                .P("patient_id", c.PatientId).P("outp_id", c.OutpId).P("visit_date", c.VisitDate).P("visit_no", c.VisitNo)
                .P("presc_indicator", c.PrescIndicator).P("ordered_by_dept", c.OrderedByDept).P("ordered_by_doctor", c.OrderedByDoctor));
        }

        /// <summary>
        /// 插入一组费用项目暂存，返回插入的行数
        /// </summary>
        public int SaveOutpBillItemsTemp(IHDTBDOutpBillItemsList clsOutpBillItemsTemp)
        {
            int nRut = 0;
            foreach (IHDTBDOutpBillItems c in clsOutpBillItemsTemp)
            {
                nRut += Execute(Sql("INSERT INTO outp_bill_items_temp (visit_date, visit_no, rcpt_no, item_no, item_class, class_on_rcpt, item_code, item_name,"
                    + " item_spec, amount, units, performed_by, costs, charges) VALUES (:visit_date, :visit_no, :rcpt_no, :item_no, :item_class, :class_on_rcpt,"
                    + " :item_code, :item_name, :item_spec, :amount, :units, :performed_by, :costs, :charges)")
                    .P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNO).P("rcpt_no", c.strRcptNo).P("item_no", c.nItemNO).P("item_class", c.strItemClass)
                    .P("class_on_rcpt", c.strClassOnRcpt).P("item_code", c.strItemCode).P("item_name", c.strItemName).P("item_spec", c.strItemSpec)
                    .P("amount", c.dAmount).P("units", c.strUnit).P("performed_by", c.strPerformedBy).P("costs", c.dCost).P("charges", c.dCharge));
            }
            return nRut;
        }

        /// <summary>
        /// 病人某次门诊（按医嘱暂存）的费用项目暂存
        /// </summary>
        public int GetOutBillItemsTemp(string strPatientID, int nOutpID, ref IHDTBDOutpBillItemsList clsOutpBillItemList)
        {
            return Fill(clsOutpBillItemList, Sql("SELECT b.* FROM outp_bill_items_temp b WHERE 1 = 1" + string.Format(BY_PATIENT_OUTP, "outp_order_desc_temp")
                + " ORDER BY b.visit_date, b.visit_no, b.item_no").P("patient_id", strPatientID).P("outp_id", nOutpID), ReadBillItem);
        }
    }
}
