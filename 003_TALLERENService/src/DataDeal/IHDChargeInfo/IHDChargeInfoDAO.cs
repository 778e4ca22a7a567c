/*
 * Reads and computes inpatient charge data with native SQL: current prices, a patient's bill
 * details, charge lists for calculation, settlement totals per discharge department, department
 * templates, self-pay ratios and a prepayment check. Price queries share SELECT_PRICE and
 * ReadCurPrice, and settlement queries share FROM_SETTLE and SettleQuery. The one-letter item
 * class is converted in both directions by ItemClass and ReadItemClass. Optional filters are built
 * the same way throughout: SQL text first, then the bindings under the same null tests. The public
 * methods return a row count, except the sequence fetchers, which return 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// IHDChargeInfoDAO：数据访问
    /// </summary>
    public class IHDChargeInfoDAO : DAOBase
    {
        public IHDChargeInfoDAO(ISession session) : base(session) { }

        /// <summary>
        /// 价表中有当前价格的项目的类型
        /// </summary>
        public const int PRICED_ITEM_TYPE = 9;

        /// <summary>
        /// 按费别算收费项目的当前价格：基本价取价表，应收价为基本价乘费别的收费系数；
        /// 价表中查到项目时项目类型为 PRICED_ITEM_TYPE
        /// </summary>
        public int CalcChargePrice(string strChargeType, IHDEnumChargeItemClass eItemClass, string strItemCode, string strItemSpec,
            string strUnits, ref double dPriceBase, ref double dPriceOut, ref int nItemType)
        {
            // The price row must be current on the database clock: started at or before now and
            // not yet stopped. The fee schedule is LEFT JOINed on the charge type alone, so an
            // unknown charge type gives a coefficient of 1/1 and the outgoing price equals the
            // base price.
            IList<IDictionary> list = Select(Sql("SELECT p.price, COALESCE(s.price_coeff_numerator, 1) AS numerator, COALESCE(s.price_coeff_denominator, 1) AS denominator"
                + " FROM price_list p LEFT JOIN charge_price_schedule s ON s.charge_type = :charge_type"
                + " WHERE p.item_class = :item_class AND p.item_code = :item_code AND p.item_spec = :item_spec AND p.units = :units"
                + " AND p.start_date <= LOCALTIMESTAMP AND (p.stop_date IS NULL OR p.stop_date > LOCALTIMESTAMP)")
                .SetParam("charge_type", strChargeType).SetParam("item_class", ((char)eItemClass).ToString()).SetParam("item_code", strItemCode)
                .SetParam("item_spec", strItemSpec).SetParam("units", strUnits));
            // When there is no current price, all three ref values stay as the caller passed them
            // and 0 is returned.
            if (list.Count == 0)
            {
                return 0;
            }
            IDictionary clsRow = list[0];
            dPriceBase = ReadDouble(clsRow, "price").Value;
            // The outgoing price scales the base by numerator / denominator; for example, base 20
            // with 9/10 gives 20 * 9 / 10 = 18.
            dPriceOut = dPriceBase * ReadDouble(clsRow, "numerator").Value / ReadDouble(clsRow, "denominator").Value;
            // The item type is written only when a current price is found.
            nItemType = PRICED_ITEM_TYPE;
            // If several rows match, for example several schedule rows for one charge type, only
            // the first is used but the count of all of them is returned.
            return list.Count;
        }

        /// <summary>
        /// 收费项目类别存为一个字母（'A' 西药 ...）
        /// </summary>
        internal static string ItemClass(IHDEnumChargeItemClass? eItemClass)
        {
            // Casting the enum value to char yields the stored letter; a null class maps to null.
            return eItemClass == null ? null : ((char)eItemClass.Value).ToString();
        }

        /// <summary>
        /// 读一个字母的收费项目类别
        /// </summary>
        internal static IHDEnumChargeItemClass? ReadItemClass(IDictionary clsRow, string strColumn)
        {
            // This is the reverse of ItemClass: the stored character is cast back to the enum
            // without checking that it is a defined member, and a null column gives null.
            char? ch = ReadChar(clsRow, strColumn);
            return ch == null ? (IHDEnumChargeItemClass?)null : (IHDEnumChargeItemClass)ch.Value;
        }

        /// <summary>
        /// 病人一次住院的费用明细
        /// </summary>
        public int GetChargeDetailList(string strPatientID, int nVisitID, ref IHDChargeDetailList clsListPatChargeInfo)
        {
            // Rows come straight from the bill detail table in item order; the letter class
            // becomes the enum, while class_on_reckoning is kept as text.
            return Fill(clsListPatChargeInfo, Sql("SELECT item_class, item_name, item_spec, amount, units, charges, costs, class_on_reckoning"
                + " FROM inp_bill_detail WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY item_no")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID), clsRow => new IHDChargeDetail
                {
                    eChargeItemClass = ReadItemClass(clsRow, "item_class"), strItemName = ReadString(clsRow, "item_name"), strItemSpec = ReadString(clsRow, "item_spec"),
                    dAmount = ReadDouble(clsRow, "amount"), strUnits = ReadString(clsRow, "units"), dCharges = ReadDouble(clsRow, "charges"), dCosts = ReadDouble(clsRow, "costs"),
                    strChargeItemClass = ReadString(clsRow, "class_on_reckoning")
                });
        }

        /// <summary>
        /// 病人一次住院的计算用费用列表
        /// </summary>
        public int GetPatChargeInfoForCalculateList(string strPatientId, int nVisitId, ref IHDPatChargeInfoForCalculateList clsList)
        {
            // Delegates with only the patient and visit set, so no billing-time bounds apply.
            return GetCalculateList(new IHDPatChargeInfoForCalculateQry { strPatientID = strPatientId, nVisitNo = nVisitId }, ref clsList);
        }

        /// <summary>
        /// 计算用费用列表：病人、住院次数、计价时间范围，未给的条件不用
        /// </summary>
        public int GetCalculateList(IHDPatChargeInfoForCalculateQry clsPatChargeInfoForCalculateQry, ref IHDPatChargeInfoForCalculateList clsList)
        {
            // WHERE 1 = 1 lets every optional filter start with AND; with none set, the whole bill
            // detail table is returned. Department names are LEFT JOINed, so rows with unknown
            // ordering or performing departments are kept.
            StringBuilder sb = new StringBuilder("SELECT b.item_class, b.item_name, b.item_spec, b.units, b.class_on_reckoning, o.dept_name,"
                + " p.dept_name AS dept_name_perform, b.amount, b.charges FROM inp_bill_detail b LEFT JOIN dept_dict o ON o.dept_code = b.ordered_by"
                + " LEFT JOIN dept_dict p ON p.dept_code = b.performed_by WHERE 1 = 1");
            if (clsPatChargeInfoForCalculateQry.strPatientID != null)
            {
                sb.Append(" AND b.patient_id = :patient_id");
            }
            if (clsPatChargeInfoForCalculateQry.nVisitNo != null)
            {
                sb.Append(" AND b.visit_id = :visit_id");
            }
            // Billing-time bounds are inclusive on both ends.
            if (clsPatChargeInfoForCalculateQry.dtStart != null)
            {
                sb.Append(" AND b.billing_date_time >= :start");
            }
            if (clsPatChargeInfoForCalculateQry.dtEnd != null)
            {
                sb.Append(" AND b.billing_date_time <= :end");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY b.patient_id, b.visit_id, b.item_no").ToString());
            if (clsPatChargeInfoForCalculateQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsPatChargeInfoForCalculateQry.strPatientID);
            }
            if (clsPatChargeInfoForCalculateQry.nVisitNo != null)
            {
                clsQuery.SetParam("visit_id", clsPatChargeInfoForCalculateQry.nVisitNo);
            }
            if (clsPatChargeInfoForCalculateQry.dtStart != null)
            {
                clsQuery.SetParam("start", clsPatChargeInfoForCalculateQry.dtStart);
            }
            if (clsPatChargeInfoForCalculateQry.dtEnd != null)
            {
                clsQuery.SetParam("end", clsPatChargeInfoForCalculateQry.dtEnd);
            }
            // Here the item class is kept as the raw letter text, unlike GetChargeDetailList,
            // which converts it to the enum.
            return Fill(clsList, clsQuery, clsRow => new IHDPatChargeInfoForCalculate
            {
                strChargeItemClass = ReadString(clsRow, "item_class"), strItemName = ReadString(clsRow, "item_name"), strItemSpec = ReadString(clsRow, "item_spec"), strUnits = ReadString(clsRow, "units"),
                strClassOnReckoning = ReadString(clsRow, "class_on_reckoning"), strDeptName = ReadString(clsRow, "dept_name"), strDeptName_Perform = ReadString(clsRow, "dept_name_perform"),
                dAmount = ReadDouble(clsRow, "amount"), dCharges = ReadDouble(clsRow, "charges")
            });
        }

        /// <summary>
        /// 病人一次住院的住院费用明细（含开单、执行科室与操作员名称）
        /// </summary>
        public int GetInpBillDetailList(string strPatientId, int nVisitId, ref IHDInpBillDetailList clsListInpBillDetail)
        {
            // The SQL text and the row reader are shared with InpBillDetailDAO; only the patient,
            // the visit and the item order are added here.
            return Fill(clsListInpBillDetail, Sql(InpBillDetailDAO.SELECT_BILL + " WHERE b.patient_id = :patient_id AND b.visit_id = :visit_id ORDER BY b.item_no")
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId), clsRow => InpBillDetailDAO.ReadInpBillDetail(clsRow));
        }

        /// <summary>
        /// 收费项目的当前价格（价表中现行的各规格）
        /// </summary>
        public int GetCurrentPriceList(IHDEnumChargeItemClass eItemClass, string strItemCode, ref IHDCurPriceList clsListCurrentPrice)
        {
            // SELECT_PRICE already ends with a WHERE, so further conditions are appended with AND;
            // the class enum is converted to its letter first.
            return Fill(clsListCurrentPrice, Sql(SELECT_PRICE + " AND p.item_class = :item_class AND p.item_code = :item_code ORDER BY p.item_spec, p.units")
                .SetParam("item_class", ItemClass(eItemClass)).SetParam("item_code", strItemCode), clsRow => ReadCurPrice(clsRow, new IHDCurPrice()));
        }

        /// <summary>
        /// Only rows in effect now on the database clock are selected: start at or before now, and
        /// stop either null or later than now. Callers add conditions with AND and supply their own
        /// ORDER BY.
        /// </summary>
        private const string SELECT_PRICE = "SELECT p.*, d.dept_name AS performed_by_name FROM price_list p LEFT JOIN dept_dict d ON d.dept_code = p.performed_by"
            + " WHERE p.start_date <= LOCALTIMESTAMP AND (p.stop_date IS NULL OR p.stop_date > LOCALTIMESTAMP)";

        /// <summary>
        /// Fills and returns the object passed in rather than a new one, so GetPriceByName can
        /// update the caller's items in place.
        /// </summary>
        private static IHDCurPrice ReadCurPrice(IDictionary clsRow, IHDCurPrice clsCurPrice)
        {
            clsCurPrice.eChargeItemClass = ReadItemClass(clsRow, "item_class");
            clsCurPrice.strItemCode = ReadString(clsRow, "item_code");
            clsCurPrice.strInputCode = ReadString(clsRow, "input_code");
            clsCurPrice.strItemName = ReadString(clsRow, "item_name");
            clsCurPrice.strItemSpec = ReadString(clsRow, "item_spec");
            clsCurPrice.strUnits = ReadString(clsRow, "units");
            clsCurPrice.dPrice = ReadDouble(clsRow, "price");
            clsCurPrice.dPreferPrice = ReadDouble(clsRow, "prefer_price");
            clsCurPrice.dForeignerPrice = ReadDouble(clsRow, "foreigner_price");
            clsCurPrice.strPerformedBy = ReadString(clsRow, "performed_by");
            clsCurPrice.nFeeTypeMask = ReadInt(clsRow, "fee_type_mask");
            clsCurPrice.strPerformedByName = ReadString(clsRow, "performed_by_name");
            return clsCurPrice;
        }

        /// <summary>
        /// 按项目名称（及给出的类别、规格、单位）给列表中每项填上当前价格，返回查到价格的项数
        /// </summary>
        public int GetPriceByName(ref IHDCurPriceList clsListCurPrice)
        {
            // One query runs per list item; items with no current price are left as they were and
            // not counted.
            int nFound = 0;
            foreach (IHDCurPrice clsCurPrice in clsListCurPrice)
            {
                // The name is always required; class, spec and units narrow the search only when
                // the item carries them.
                StringBuilder sb = new StringBuilder(SELECT_PRICE + " AND p.item_name = :item_name");
                if (clsCurPrice.eChargeItemClass != null)
                {
                    sb.Append(" AND p.item_class = :item_class");
                }
                if (clsCurPrice.strItemSpec != null)
                {
                    sb.Append(" AND p.item_spec = :item_spec");
                }
                if (clsCurPrice.strUnits != null)
                {
                    sb.Append(" AND p.units = :units");
                }
                // LIMIT 1, with ordering by code then spec, picks a single deterministic row when
                // several priced items share the name.
                ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY p.item_code, p.item_spec LIMIT 1").ToString()).SetParam("item_name", clsCurPrice.strItemName);
                if (clsCurPrice.eChargeItemClass != null)
                {
                    clsQuery.SetParam("item_class", ItemClass(clsCurPrice.eChargeItemClass));
                }
                if (clsCurPrice.strItemSpec != null)
                {
                    clsQuery.SetParam("item_spec", clsCurPrice.strItemSpec);
                }
                if (clsCurPrice.strUnits != null)
                {
                    clsQuery.SetParam("units", clsCurPrice.strUnits);
                }
                IList<IDictionary> list = Select(clsQuery);
                if (list.Count > 0)
                {
                    // Overwrites the item's fields with the price row, including name, spec and
                    // units, so the caller's search values are replaced by the stored ones.
                    ReadCurPrice(list[0], clsCurPrice);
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
            // Takes the next value of the database sequence, so numbers are unique across sessions
            // but may have gaps; the return is always 1.
            lSeriesNo = NextVal("inp_charge_item_temp_serial_no_seq");
            return 1;
        }

        /// <summary>
        /// 新模板单号
        /// </summary>
        public int FetchNewTemplateId(ref string strTemplateBillID)
        {
            // Template IDs come from a numeric sequence and are returned as text.
            strTemplateBillID = NextVal("template_bill_id_seq").ToString();
            return 1;
        }

        /// <summary>
        /// Ends with WHERE 1 = 1 so SettleQuery and the year query can append conditions with AND.
        /// The visit is joined to the settlement on patient and visit to find the discharge
        /// department.
        /// </summary>
        private const string FROM_SETTLE = " FROM inp_settle_master s JOIN pat_visit v ON v.patient_id = s.patient_id AND v.visit_id = s.visit_id"
            + " LEFT JOIN dept_dict d ON d.dept_code = v.dept_discharge_from WHERE 1 = 1";

        /// <summary>
        /// Adds the optional department and settling-date filters to a select that must already end
        /// with FROM_SETTLE, then appends the tail (GROUP BY, ORDER BY) after them. Bindings follow
        /// under the same null tests.
        /// </summary>
        private ISQLQuery SettleQuery(string strSelect, IHDDeptDischargeCostsQry clsDeptDischargeCostsQry, string strTail)
        {
            StringBuilder sb = new StringBuilder(strSelect);
            if (clsDeptDischargeCostsQry.strDeptDischargeFrom != null)
            {
                sb.Append(" AND v.dept_discharge_from = :dept");
            }
            // Settling-date bounds are inclusive.
            if (clsDeptDischargeCostsQry.dtSettlingDateFrom != null)
            {
                sb.Append(" AND s.settling_date >= :date_from");
            }
            if (clsDeptDischargeCostsQry.dtSettlingDateTo != null)
            {
                sb.Append(" AND s.settling_date <= :date_to");
            }
            ISQLQuery clsQuery = Sql(sb.Append(strTail).ToString());
            if (clsDeptDischargeCostsQry.strDeptDischargeFrom != null)
            {
                clsQuery.SetParam("dept", clsDeptDischargeCostsQry.strDeptDischargeFrom);
            }
            if (clsDeptDischargeCostsQry.dtSettlingDateFrom != null)
            {
                clsQuery.SetParam("date_from", clsDeptDischargeCostsQry.dtSettlingDateFrom);
            }
            if (clsDeptDischargeCostsQry.dtSettlingDateTo != null)
            {
                clsQuery.SetParam("date_to", clsDeptDischargeCostsQry.dtSettlingDateTo);
            }
            return clsQuery;
        }

        /// <summary>
        /// 出院科室在结算时间内的减免费用（费用减实收）与实收合计
        /// </summary>
        public int GetDeptDischargeCosts(IHDDeptDischargeCostsQry clsDeptDischargeCostsQry, ref IHDDeptDischargeCosts clsDeptDischargeCosts)
        {
            // Reduced costs are total costs minus total charges, summed per department. For
            // example, a settlement with costs 1000 and charges 850 adds 150 to reduced costs and
            // 850 to charges.
            IList<IDictionary> list = Select(SettleQuery("SELECT d.dept_name, SUM(s.total_costs - s.total_charges) AS reduced_costs, SUM(s.total_charges) AS charges"
                + FROM_SETTLE, clsDeptDischargeCostsQry, " GROUP BY d.dept_name"));
            // With no department filter there is one row per department; only the first is copied
            // into the result, while the returned count covers all groups. With no matching
            // settlement, the result object is left unchanged.
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                clsDeptDischargeCosts.strDeptDischargeFromName = ReadString(clsRow, "dept_name");
                clsDeptDischargeCosts.dReducedCosts = ReadDouble(clsRow, "reduced_costs");
                clsDeptDischargeCosts.dCharges = ReadDouble(clsRow, "charges");
            }
            return list.Count;
        }

        /// <summary>
        /// 出院科室在结算时间内按收据费用类别（核算项目）的实收合计
        /// </summary>
        public int GetDeptDischargeCostsDetail(IHDDeptDischargeCostsQry clsDeptDischargeCostsQry, ref IHDDeptDischargeCostsDetailList clsList)
        {
            // The bill-detail join is spliced in by replacing the WHERE in FROM_SETTLE, so it sits
            // before the filters. Matching on rcpt_no counts only items billed on that
            // settlement's receipt.
            return Fill(clsList, SettleQuery("SELECT b.class_on_reckoning, SUM(b.charges) AS payments" + FROM_SETTLE.Replace(" WHERE",
                " JOIN inp_bill_detail b ON b.patient_id = s.patient_id AND b.visit_id = s.visit_id AND b.rcpt_no = s.rcpt_no WHERE"), clsDeptDischargeCostsQry,
                " GROUP BY b.class_on_reckoning ORDER BY b.class_on_reckoning"),
                clsRow => new IHDDeptDischargeCostsDetail { strFeeClassName = ReadString(clsRow, "class_on_reckoning"), dPayments = ReadDouble(clsRow, "payments") });
        }

        /// <summary>
        /// 出院科室各年的减免费用与实收合计
        /// </summary>
        public int GetDeptYearCosts(string strDeptCode, ref IHDDeptYearCostsList clsList)
        {
            // GROUP BY 1, 2 and ORDER BY 1 refer to the year and the department name by
            // select-list position, giving one row per year in ascending order for the given
            // department.
            return Fill(clsList, Sql("SELECT to_char(s.settling_date, 'YYYY') AS year, d.dept_name, SUM(s.total_costs - s.total_charges) AS reduced_costs,"
                + " SUM(s.total_charges) AS charges" + FROM_SETTLE + " AND v.dept_discharge_from = :dept GROUP BY 1, 2 ORDER BY 1").SetParam("dept", strDeptCode),
                clsRow => new IHDDeptYearCosts { strYear = ReadString(clsRow, "year"), strDeptDischargeFromName = ReadString(clsRow, "dept_name"), dReducedCosts = ReadDouble(clsRow, "reduced_costs"), dCharges = ReadDouble(clsRow, "charges") });
        }

        /// <summary>
        /// 科室的模板单及其项目
        /// </summary>
        public int GetTemplateBillInfoList(string strDeptCode, ref IHDTemplateBillMasterList clsList)
        {
            // Masters are filled first, each with an empty item list, then one extra query per
            // master fills its items; the return is the master count only.
            int nCount = Fill(clsList, Sql("SELECT * FROM template_bill_master WHERE dept_code = :dept_code ORDER BY template_bill_id")
                .SetParam("dept_code", strDeptCode), clsRow => new IHDTemplateBillMaster
                {
                    strTemplateBillId = ReadString(clsRow, "template_bill_id"), strTemplateTitle = ReadString(clsRow, "template_title"), strDeptCode = ReadString(clsRow, "dept_code"),
                    clsListTemplateBillItems = new IHDTemplateBillItemsList()
                });
            foreach (IHDTemplateBillMaster clsTemplateBillMaster in clsList)
            {
                Fill(clsTemplateBillMaster.clsListTemplateBillItems, Sql("SELECT * FROM template_bill_items WHERE template_bill_id = :id ORDER BY item_no")
                    .SetParam("id", clsTemplateBillMaster.strTemplateBillId), clsRow => new IHDTemplateBillItems
                    {
                        strTemplateBillId = ReadString(clsRow, "template_bill_id"), nItemNo = ReadInt(clsRow, "item_no"), strItemClass = ReadString(clsRow, "item_class"),
                        strItemCode = ReadString(clsRow, "item_code"), strItemName = ReadString(clsRow, "item_name"), strItemSpec = ReadString(clsRow, "item_spec"), strUnits = ReadString(clsRow, "units"),
                        strPerformBy = ReadString(clsRow, "perform_by"), nAmount = ReadDouble(clsRow, "amount")
                    });
            }
            return nCount;
        }

        /// <summary>
        /// 费别下该项目的自付比例（医保对照中的自费比例、是否医保）
        /// </summary>
        public int GetInpBillZFBL(IHDInpBillZfblQuyL clsInpBillZfblQuyL, string strChargeType, ref IHDInpBillZFBLLList clsList)
        {
            // zfbl is cast to numeric in SQL before being read as a double. Spec and units narrow
            // the match only when given, so without them several rows for one code can come back.
            StringBuilder sb = new StringBuilder("SELECT CAST(zfbl AS numeric) AS zfbl, sfyb FROM bzdm_vs_ybdm WHERE charge_type = :charge_type AND dm = :dm");
            if (clsInpBillZfblQuyL.strItemSpec != null)
            {
                sb.Append(" AND gg = :gg");
            }
            if (clsInpBillZfblQuyL.strUnits != null)
            {
                sb.Append(" AND dw = :dw");
            }
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("charge_type", strChargeType).SetParam("dm", clsInpBillZfblQuyL.strItemCode);
            if (clsInpBillZfblQuyL.strItemSpec != null)
            {
                clsQuery.SetParam("gg", clsInpBillZfblQuyL.strItemSpec);
            }
            if (clsInpBillZfblQuyL.strUnits != null)
            {
                clsQuery.SetParam("dw", clsInpBillZfblQuyL.strUnits);
            }
            return Fill(clsList, clsQuery, clsRow => new IHDInpBillZFBLL { dZFBL = ReadDouble(clsRow, "zfbl"), strSFYB = ReadString(clsRow, "sfyb") });
        }

        /// <summary>
        /// 欠费：预交金（在院记录）、费用合计、按费别自付比例（代码、规格、单位对照）算的自付合计（无对照按全自付），预交金不少于自付时可继续操作（1）
        /// </summary>
        public int GetPostageDue(string strPatientID, int? nVisitID, string strChargeType, ref double? dPrepay, ref double? dTotalCharges,
            ref double? dSelfCharges, ref int? nContinueOperationFlag)
        {
            // Self-pay per bill line is charges times the matched ratio over 100. The ratio
            // defaults to 100 (full self-pay) when no row matches on code, spec and units. For
            // example, charges 200 at ratio 30 add 60, and an unmatched 50 adds 50. Both sums are
            // 0 when the visit has no bills.
            StringBuilder sb = new StringBuilder("SELECT h.prepayments, (SELECT COALESCE(SUM(b.charges), 0) FROM inp_bill_detail b"
                + " WHERE b.patient_id = h.patient_id AND b.visit_id = h.visit_id) AS total_charges,"
                + " (SELECT COALESCE(SUM(b.charges * COALESCE((SELECT CAST(z.zfbl AS numeric) FROM bzdm_vs_ybdm z WHERE z.charge_type = :charge_type"
                + " AND z.dm = b.item_code AND z.gg = b.item_spec AND z.dw = b.units LIMIT 1), 100) / 100), 0) FROM inp_bill_detail b WHERE b.patient_id = h.patient_id AND b.visit_id = h.visit_id)"
                + " AS self_charges FROM pats_in_hospital h WHERE h.patient_id = :patient_id");
            // Without a visit number, every in-hospital row of the patient matches, and only the
            // first returned row is used.
            if (nVisitID != null)
            {
                sb.Append(" AND h.visit_id = :visit_id");
            }
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("charge_type", strChargeType).SetParam("patient_id", strPatientID);
            if (nVisitID != null)
            {
                clsQuery.SetParam("visit_id", nVisitID);
            }
            IList<IDictionary> list = Select(clsQuery);
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                // A null prepayment is taken as 0 before the comparison.
                dPrepay = ReadDouble(clsRow, "prepayments") ?? 0;
                dTotalCharges = ReadDouble(clsRow, "total_charges");
                dSelfCharges = ReadDouble(clsRow, "self_charges");
                // The flag is 1 when the prepayment covers the self-pay total; for example, prepay
                // 100 against self-pay 110 gives 0. With no in-hospital row, all outputs stay as
                // passed in and 0 is returned.
                nContinueOperationFlag = dPrepay >= dSelfCharges ? 1 : 0;
            }
            return list.Count;
        }
    }
}
