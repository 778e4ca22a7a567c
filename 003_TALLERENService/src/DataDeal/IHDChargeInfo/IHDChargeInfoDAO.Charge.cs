using System;
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    public partial class IHDChargeInfoDAO
    {
        /// <summary>
        /// 收费项目类别存为一个字母（'A' 西药 ...）
        /// </summary>
        internal static string ItemClass(IHDEnumChargeItemClass? eItemClass)
        {
            return eItemClass == null ? null : ((char)(int)eItemClass.Value).ToString();
        }

        /// <summary>
        /// 读一个字母的收费项目类别
        /// </summary>
        internal static IHDEnumChargeItemClass? ReadItemClass(IDictionary r, string strColumn)
        {
            char? ch = C(r, strColumn);
            return ch == null ? (IHDEnumChargeItemClass?)null : (IHDEnumChargeItemClass)(int)ch.Value;
        }

        /// <summary>
        /// 病人一次住院的费用明细
        /// </summary>
        public int GetChargeDetailList(string strPatientID, int nVisitID, ref IHDChargeDetailList clsListPatChargeInfo)
        {
            return Fill(clsListPatChargeInfo, Sql("SELECT item_class, item_name, item_spec, amount, units, charges, costs, class_on_reckoning"
                + " FROM inp_bill_detail WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY item_no")
                .P("patient_id", strPatientID).P("visit_id", nVisitID), r => new IHDChargeDetail
                {
                    eChargeItemClass = ReadItemClass(r, "item_class"), strItemName = S(r, "item_name"), strItemSpec = S(r, "item_spec"),
                    dAmount = D(r, "amount"), strUnits = S(r, "units"), dCharges = D(r, "charges"), dCosts = D(r, "costs"),
                    strChargeItemClass = S(r, "class_on_reckoning")
                });
        }

        /// <summary>
        /// 病人一次住院的计算用费用列表
        /// </summary>
        public int GetPatChargeInfoForCalculateList(string strPatientId, int nVisitId, ref IHDPatChargeInfoForCalculateList clsList)
        {
            return GetCalculateList(new IHDPatChargeInfoForCalculateQry { strPatientID = strPatientId, nVisitNo = nVisitId }, ref clsList);
        }

        /// <summary>
        /// 计算用费用列表：病人、住院次数、计价时间范围，未给的条件不用
        /// </summary>
        public int GetCalculateList(IHDPatChargeInfoForCalculateQry q, ref IHDPatChargeInfoForCalculateList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT b.item_class, b.item_name, b.item_spec, b.units, b.class_on_reckoning, o.dept_name,"
                + " p.dept_name AS dept_name_perform, b.amount, b.charges FROM inp_bill_detail b LEFT JOIN dept_dict o ON o.dept_code = b.ordered_by"
                + " LEFT JOIN dept_dict p ON p.dept_code = b.performed_by WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND b.patient_id = :patient_id");
            if (q.nVisitNo != null) sb.Append(" AND b.visit_id = :visit_id");
            if (q.dtStart != null) sb.Append(" AND b.billing_date_time >= :start");
            if (q.dtEnd != null) sb.Append(" AND b.billing_date_time <= :end");
            ISQLQuery s = Sql(sb.Append(" ORDER BY b.patient_id, b.visit_id, b.item_no").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitNo != null) s.P("visit_id", q.nVisitNo);
            if (q.dtStart != null) s.P("start", q.dtStart);
            if (q.dtEnd != null) s.P("end", q.dtEnd);
            return Fill(clsList, s, r => new IHDPatChargeInfoForCalculate
            {
                strChargeItemClass = S(r, "item_class"), strItemName = S(r, "item_name"), strItemSpec = S(r, "item_spec"), strUnits = S(r, "units"),
                strClassOnReckoning = S(r, "class_on_reckoning"), strDeptName = S(r, "dept_name"), strDeptName_Perform = S(r, "dept_name_perform"),
                dAmount = D(r, "amount"), dCharges = D(r, "charges")
            });
        }

        /// <summary>
        /// 病人一次住院的住院费用明细（含开单、执行科室与操作员名称）
        /// </summary>
        public int GetInpBillDetailList(string strPatientId, int nVisitId, ref IHDInpBillDetailList clsListInpBillDetail)
        {
            return Fill(clsListInpBillDetail, Sql(InpBillDetailDAO.SELECT_BILL + " WHERE b.patient_id = :patient_id AND b.visit_id = :visit_id ORDER BY b.item_no")
                .P("patient_id", strPatientId).P("visit_id", nVisitId), r => InpBillDetailDAO.ReadInpBillDetail(r));
        }

        /// <summary>
        /// 收费项目的当前价格（价表中现行的各规格）
        /// </summary>
        public int GetCurrentPriceList(IHDEnumChargeItemClass eItemClass, string strItemCode, ref IHDCurPriceList clsListCurrentPrice)
        {
            return Fill(clsListCurrentPrice, Sql(SELECT_PRICE + " AND p.item_class = :item_class AND p.item_code = :item_code ORDER BY p.item_spec, p.units")
                .P("item_class", ItemClass(eItemClass)).P("item_code", strItemCode), r => ReadCurPrice(r, new IHDCurPrice()));
        }

        private const string SELECT_PRICE = "SELECT p.*, d.dept_name AS performed_by_name FROM price_list p LEFT JOIN dept_dict d ON d.dept_code = p.performed_by"
            + " WHERE p.start_date <= LOCALTIMESTAMP AND (p.stop_date IS NULL OR p.stop_date > LOCALTIMESTAMP)";

        private static IHDCurPrice ReadCurPrice(IDictionary r, IHDCurPrice c)
        {
            c.eChargeItemClass = ReadItemClass(r, "item_class");
            c.strItemCode = S(r, "item_code");
            c.strInputCode = S(r, "input_code");
            c.strItemName = S(r, "item_name");
            c.strItemSpec = S(r, "item_spec");
            c.strUnits = S(r, "units");
            c.dPrice = D(r, "price");
            c.dPreferPrice = D(r, "prefer_price");
            c.dForeignerPrice = D(r, "foreigner_price");
            c.strPerformedBy = S(r, "performed_by");
            c.nFeeTypeMask = N(r, "fee_type_mask");
            c.strPerformedByName = S(r, "performed_by_name");
            return c;
        }

        /// <summary>
        /// 按项目名称（及给出的类别、规格、单位）给列表中每项填上当前价格，返回查到价格的项数
        /// </summary>
        public int GetPriceByName(ref IHDCurPriceList clsListCurPrice)
        {
            int nFound = 0;
            foreach (IHDCurPrice c in clsListCurPrice)
            {
                StringBuilder sb = new StringBuilder(SELECT_PRICE + " AND p.item_name = :item_name");
                if (c.eChargeItemClass != null) sb.Append(" AND p.item_class = :item_class");
                if (c.strItemSpec != null) sb.Append(" AND p.item_spec = :item_spec");
                if (c.strUnits != null) sb.Append(" AND p.units = :units");
                ISQLQuery s = Sql(sb.Append(" ORDER BY p.item_code, p.item_spec LIMIT 1").ToString()).P("item_name", c.strItemName);
                if (c.eChargeItemClass != null) s.P("item_class", ItemClass(c.eChargeItemClass));
                if (c.strItemSpec != null) s.P("item_spec", c.strItemSpec);
                if (c.strUnits != null) s.P("units", c.strUnits);
                IList list = Select(s) as IList;
                if (list.Count > 0)
                {
                    ReadCurPrice((IDictionary)list[0], c);
                    nFound++;
                }
            }
            return nFound;
        }

        /// <summary>
        /// 住院划价临时表的新流水号
        /// </summary>
        public int FetchInpChargeItemTempSeriesNo(ref long lSeriesNo)
        {
            lSeriesNo = NextVal("inp_charge_item_temp_serial_no_seq");
            return 1;
        }

        /// <summary>
        /// 新模板单号
        /// </summary>
        public int FetchNewTemplateId(ref string strTemplateBillID)
        {
            strTemplateBillID = NextVal("template_bill_id_seq").ToString();
            return 1;
        }

        private const string FROM_SETTLE = " FROM inp_settle_master s JOIN pat_visit v ON v.patient_id = s.patient_id AND v.visit_id = s.visit_id"
            + " LEFT JOIN dept_dict d ON d.dept_code = v.dept_discharge_from WHERE 1 = 1";

        private ISQLQuery SettleQuery(string strSelect, IHDDeptDischargeCostsQry q, string strTail)
        {
            StringBuilder sb = new StringBuilder(strSelect);
            if (q.strDeptDischargeFrom != null) sb.Append(" AND v.dept_discharge_from = :dept");
            if (q.dtSettlingDateFrom != null) sb.Append(" AND s.settling_date >= :date_from");
            if (q.dtSettlingDateTo != null) sb.Append(" AND s.settling_date <= :date_to");
            ISQLQuery s = Sql(sb.Append(strTail).ToString());
            if (q.strDeptDischargeFrom != null) s.P("dept", q.strDeptDischargeFrom);
            if (q.dtSettlingDateFrom != null) s.P("date_from", q.dtSettlingDateFrom);
            if (q.dtSettlingDateTo != null) s.P("date_to", q.dtSettlingDateTo);
            return s;
        }

        /// <summary>
        /// 出院科室在结算时间内的减免费用（费用减实收）与实收合计
        /// </summary>
        public int GetDeptDischargeCosts(IHDDeptDischargeCostsQry q, ref IHDDeptDischargeCosts c)
        {
            IList list = Select(SettleQuery("SELECT d.dept_name, SUM(s.total_costs - s.total_charges) AS reduced_costs, SUM(s.total_charges) AS charges"
                + FROM_SETTLE, q, " GROUP BY d.dept_name")) as IList;
            if (list.Count > 0)
            {
                IDictionary r = (IDictionary)list[0];
                c.strDeptDischargeFromName = S(r, "dept_name");
                c.dReducedCosts = D(r, "reduced_costs");
                c.dCharges = D(r, "charges");
            }
            return list.Count;
        }

        /// <summary>
        /// 出院科室在结算时间内按收据费用类别（核算项目）的实收合计
        /// </summary>
        public int GetDeptDischargeCostsDetail(IHDDeptDischargeCostsQry q, ref IHDDeptDischargeCostsDetailList clsList)
        {
            return Fill(clsList, SettleQuery("SELECT b.class_on_reckoning, SUM(b.charges) AS payments" + FROM_SETTLE.Replace(" WHERE",
                " JOIN inp_bill_detail b ON b.patient_id = s.patient_id AND b.visit_id = s.visit_id AND b.rcpt_no = s.rcpt_no WHERE"), q,
                " GROUP BY b.class_on_reckoning ORDER BY b.class_on_reckoning"),
                r => new IHDDeptDischargeCostsDetail { strFeeClassName = S(r, "class_on_reckoning"), dPayments = D(r, "payments") });
        }

        /// <summary>
        /// 出院科室各年的减免费用与实收合计
        /// </summary>
        public int GetDeptYearCosts(string strDeptCode, ref IHDDeptYearCostsList clsList)
        {
            return Fill(clsList, Sql("SELECT to_char(s.settling_date, 'YYYY') AS year, d.dept_name, SUM(s.total_costs - s.total_charges) AS reduced_costs,"
                + " SUM(s.total_charges) AS charges" + FROM_SETTLE + " AND v.dept_discharge_from = :dept GROUP BY 1, 2 ORDER BY 1").P("dept", strDeptCode),
                r => new IHDDeptYearCosts { strYear = S(r, "year"), strDeptDischargeFromName = S(r, "dept_name"), dReducedCosts = D(r, "reduced_costs"), dCharges = D(r, "charges") });
        }

        /// <summary>
        /// 科室的模板单及其项目
        /// </summary>
        public int GetTemplateBillInfoList(string strDeptCode, ref IHDTemplateBillMasterList clsList)
        {
            clsList.Clear();
            IHDTemplateBillMasterList listMaster = new IHDTemplateBillMasterList();
            int nCount = Fill(listMaster, Sql("SELECT * FROM template_bill_master WHERE dept_code = :dept_code ORDER BY template_bill_id")
                .P("dept_code", strDeptCode), r => new IHDTemplateBillMaster
                {
                    strTemplateBillId = S(r, "template_bill_id"), strTemplateTitle = S(r, "template_title"), strDeptCode = S(r, "dept_code"),
                    clsListTemplateBillItems = new IHDTemplateBillItemsList()
                });
            foreach (IHDTemplateBillMaster m in listMaster)
            {
                Fill(m.clsListTemplateBillItems, Sql("SELECT * FROM template_bill_items WHERE template_bill_id = :id ORDER BY item_no")
                    .P("id", m.strTemplateBillId), r => new IHDTemplateBillItems
                    {
                        strTemplateBillId = S(r, "template_bill_id"), nItemNo = N(r, "item_no"), strItemClass = S(r, "item_class"),
                        strItemCode = S(r, "item_code"), strItemName = S(r, "item_name"), strItemSpec = S(r, "item_spec"), strUnits = S(r, "units"),
                        strPerformBy = S(r, "perform_by"), nAmount = D(r, "amount")
                    });
                clsList.Add(m);
            }
            return nCount;
        }

        /// <summary>
        /// 费别下该项目的自付比例（医保对照中的自费比例、是否医保）
        /// </summary>
        public int GetInpBillZFBL(IHDInpBillZfblQuyL q, string strChargeType, ref IHDInpBillZFBLLList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT CAST(zfbl AS numeric) AS zfbl, sfyb FROM bzdm_vs_ybdm WHERE charge_type = :charge_type AND dm = :dm");
            if (q.strItemSpec != null) sb.Append(" AND gg = :gg");
            if (q.strUnits != null) sb.Append(" AND dw = :dw");
            ISQLQuery s = Sql(sb.ToString()).P("charge_type", strChargeType).P("dm", q.strItemCode);
            if (q.strItemSpec != null) s.P("gg", q.strItemSpec);
            if (q.strUnits != null) s.P("dw", q.strUnits);
            return Fill(clsList, s, r => new IHDInpBillZFBLL { dZFBL = D(r, "zfbl"), strSFYB = S(r, "sfyb") });
        }

        /// <summary>
        /// 欠费：预交金（在院记录）、费用合计、按费别自付比例（代码、规格、单位对照）算的自付合计（无对照按全自付），预交金不少于自付时可继续操作（1）
        /// </summary>
        public int GetPostageDue(string strPatientID, int? nVisitID, string strChargeType, ref double? dPrepay, ref double? dTotalCharges,
            ref double? dSelfCharges, ref int? nContinueOperationFlag)
        {
            StringBuilder sb = new StringBuilder("SELECT h.prepayments, (SELECT COALESCE(SUM(b.charges), 0) FROM inp_bill_detail b"
                + " WHERE b.patient_id = h.patient_id AND b.visit_id = h.visit_id) AS total_charges,"
                + " (SELECT COALESCE(SUM(b.charges * COALESCE((SELECT CAST(z.zfbl AS numeric) FROM bzdm_vs_ybdm z WHERE z.charge_type = :charge_type"
                + " AND z.dm = b.item_code AND z.gg = b.item_spec AND z.dw = b.units LIMIT 1), 100) / 100), 0) FROM inp_bill_detail b WHERE b.patient_id = h.patient_id AND b.visit_id = h.visit_id)"
                + " AS self_charges FROM pats_in_hospital h WHERE h.patient_id = :patient_id");
            if (nVisitID != null) sb.Append(" AND h.visit_id = :visit_id");
            ISQLQuery s = Sql(sb.ToString()).P("charge_type", strChargeType).P("patient_id", strPatientID);
            if (nVisitID != null) s.P("visit_id", nVisitID);
            IList list = Select(s) as IList;
            if (list.Count > 0)
            {
                IDictionary r = (IDictionary)list[0];
                dPrepay = D(r, "prepayments") ?? 0;
                dTotalCharges = D(r, "total_charges");
                dSelfCharges = D(r, "self_charges");
                nContinueOperationFlag = dPrepay >= dSelfCharges ? 1 : 0;
            }
            return list.Count;
        }
    }
}
