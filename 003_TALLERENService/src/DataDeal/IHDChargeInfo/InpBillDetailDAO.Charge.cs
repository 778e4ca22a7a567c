using System;
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    public partial class InpBillDetailDAO
    {
        internal const string SELECT_BILL = "SELECT b.*, o.dept_name AS ordered_by_name, p.dept_name AS performed_by_name, s.name AS operator_name"
            + " FROM inp_bill_detail b LEFT JOIN dept_dict o ON o.dept_code = b.ordered_by LEFT JOIN dept_dict p ON p.dept_code = b.performed_by"
            + " LEFT JOIN staff_dict s ON s.emp_no = b.operator_no";

        /// <summary>
        /// 住院费用明细行
        /// </summary>
        internal static IHDInpBillDetail ReadInpBillDetail(IDictionary r)
        {
            return new IHDInpBillDetail
            {
                strPatientId = S(r, "patient_id"), nVisitId = N(r, "visit_id"), nItemNo = N(r, "item_no"),
                eChargeItemClass = IHDChargeInfoDAO.ReadItemClass(r, "item_class"), strItemCode = S(r, "item_code"), strItemName = S(r, "item_name"),
                strItemSpec = S(r, "item_spec"), dAmount = D(r, "amount"), strUnits = S(r, "units"), strOrderedBy = S(r, "ordered_by"),
                strPerformedBy = S(r, "performed_by"), dCharges = D(r, "charges"), dCosts = D(r, "costs"), strOperatorNo = S(r, "operator_no"),
                strRCPTNo = S(r, "rcpt_no"), dtBillingDateTime = DT(r, "billing_date_time"), dSpecialCharges = D(r, "special_charges"),
                strOperatorName = S(r, "operator_name"), strOrderedByName = S(r, "ordered_by_name"), strPerformedByName = S(r, "performed_by_name")
            };
        }

        /// <summary>
        /// 写入一条住院费用明细
        /// </summary>
        public int InsertInpBillDetail(IHDInpBillDetail c)
        {
            return Execute(Sql("INSERT INTO inp_bill_detail (patient_id, visit_id, item_no, item_class, item_code, item_name, item_spec, amount, units,"
                + " ordered_by, performed_by, charges, costs, operator_no, rcpt_no, billing_date_time, special_charges) VALUES (:patient_id, :visit_id,"
                + " :item_no, :item_class, :item_code, :item_name, :item_spec, :amount, :units, :ordered_by, :performed_by, :charges, :costs,"
                + " :operator_no, :rcpt_no, :billing_date_time, :special_charges)")
                .P("patient_id", c.strPatientId).P("visit_id", c.nVisitId).P("item_no", c.nItemNo).P("item_class", IHDChargeInfoDAO.ItemClass(c.eChargeItemClass))
                .P("item_code", c.strItemCode).P("item_name", c.strItemName).P("item_spec", c.strItemSpec).P("amount", c.dAmount).P("units", c.strUnits)
                .P("ordered_by", c.strOrderedBy).P("performed_by", c.strPerformedBy).P("charges", c.dCharges).P("costs", c.dCosts)
                .P("operator_no", c.strOperatorNo).P("rcpt_no", c.strRCPTNo).P("billing_date_time", c.dtBillingDateTime).P("special_charges", c.dSpecialCharges));
        }

        /// <summary>
        /// 按类别、项目、规格、单位、操作员、计价时间范围查住院费用明细，未给的条件不用
        /// </summary>
        public int SearchInpBillDetailList(IHDInpBillDetailQry q, ref IHDInpBillDetailList clsList)
        {
            StringBuilder sb = new StringBuilder(SELECT_BILL + " WHERE 1 = 1");
            if (q.chItemClass != null) sb.Append(" AND b.item_class = :item_class");
            if (q.strItemCode != null) sb.Append(" AND b.item_code = :item_code");
            if (q.strItemSpec != null) sb.Append(" AND b.item_spec = :item_spec");
            if (q.strUnits != null) sb.Append(" AND b.units = :units");
            if (q.strOperatorNo != null) sb.Append(" AND b.operator_no = :operator_no");
            if (q.dtStartDateTimeFrom != null) sb.Append(" AND b.billing_date_time >= :date_from");
            if (q.dtStartDateTimeTo != null) sb.Append(" AND b.billing_date_time <= :date_to");
            ISQLQuery s = Sql(sb.Append(" ORDER BY b.patient_id, b.visit_id, b.item_no").ToString());
            if (q.chItemClass != null) s.P("item_class", q.chItemClass);
            if (q.strItemCode != null) s.P("item_code", q.strItemCode);
            if (q.strItemSpec != null) s.P("item_spec", q.strItemSpec);
            if (q.strUnits != null) s.P("units", q.strUnits);
            if (q.strOperatorNo != null) s.P("operator_no", q.strOperatorNo);
            if (q.dtStartDateTimeFrom != null) s.P("date_from", q.dtStartDateTimeFrom);
            if (q.dtStartDateTimeTo != null) s.P("date_to", q.dtStartDateTimeTo);
            return Fill(clsList, s, r => ReadInpBillDetail(r));
        }

        /// <summary>
        /// 手术起止项目序号：手术科室执行的第一项与麻醉科执行的最后一项，两者都有时返回 1
        /// </summary>
        public int GetPatOperationItemNo(string strPatientId, int nVisitId, string strPerformBy, string strDeptCode,
            ref int nPreOperationItemNo, ref int nAfterOperationItemNo)
        {
            IDictionary r = (IDictionary)((IList)Select(Sql("SELECT MIN(item_no) FILTER (WHERE performed_by = :perform_by) AS pre_no,"
                + " MAX(item_no) FILTER (WHERE performed_by = :dept_code) AS after_no FROM inp_bill_detail WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("perform_by", strPerformBy).P("dept_code", strDeptCode).P("patient_id", strPatientId).P("visit_id", nVisitId)))[0];
            if (N(r, "pre_no") == null || N(r, "after_no") == null)
            {
                return 0;
            }
            nPreOperationItemNo = N(r, "pre_no").Value;
            nAfterOperationItemNo = N(r, "after_no").Value;
            return 1;
        }

        private int SumCosts(ISQLQuery s, ref double? dCosts)
        {
            dCosts = D((IDictionary)((IList)Select(s))[0], "costs");
            return dCosts == null ? 0 : 1;
        }

        private ISQLQuery CostsQuery(string strWhere, string strPatientId, int nVisitId)
        {
            return Sql("SELECT SUM(costs) AS costs FROM inp_bill_detail WHERE patient_id = :patient_id AND visit_id = :visit_id" + strWhere)
                .P("patient_id", strPatientId).P("visit_id", nVisitId);
        }

        /// <summary>
        /// 手术费用：手术科室与麻醉科执行的费用合计
        /// </summary>
        public int GetPatOperationCosts(string strPatientId, int nVisitId, string strPerformBy, string strDeptCode, ref double? dCosts)
        {
            return SumCosts(CostsQuery(" AND performed_by IN (:perform_by, :dept_code)", strPatientId, nVisitId)
                .P("perform_by", strPerformBy).P("dept_code", strDeptCode), ref dCosts);
        }

        /// <summary>
        /// 术前费用：序号小于手术起始项目的费用合计
        /// </summary>
        public int GetPatPreOperationCosts(string strPatientId, int nVisitId, int nPreOperationItemNo, ref double? dCosts)
        {
            return SumCosts(CostsQuery(" AND item_no < :item_no", strPatientId, nVisitId).P("item_no", nPreOperationItemNo), ref dCosts);
        }

        /// <summary>
        /// 术后费用：序号大于手术结束项目的费用合计
        /// </summary>
        public int GetPatAfterOperationCosts(string strPatientId, int nVisitId, int nAfterOperationItemNo, ref double? dCosts)
        {
            return SumCosts(CostsQuery(" AND item_no > :item_no", strPatientId, nVisitId).P("item_no", nAfterOperationItemNo), ref dCosts);
        }

        /// <summary>
        /// 无手术病人的费用合计
        /// </summary>
        public int GetPatNoOperationCosts(string strPatientId, int nVisitId, ref double? dCosts)
        {
            return SumCosts(CostsQuery("", strPatientId, nVisitId), ref dCosts);
        }

        /// <summary>
        /// 按计价日期的费用合计
        /// </summary>
        public int GetCostsAndDateList(string strPatientId, int nVisitId, ref IHDCostsAndDateList clsList)
        {
            return Fill(clsList, Sql("SELECT date_trunc('day', billing_date_time) AS day, SUM(costs) AS costs FROM inp_bill_detail"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id GROUP BY 1 ORDER BY 1").P("patient_id", strPatientId).P("visit_id", nVisitId),
                r => new IHDCostsAndDate { dtDate = DT(r, "day"), dCosts = D(r, "costs") });
        }

        /// <summary>
        /// 算自付比例用的费用明细行
        /// </summary>
        public int GetInpBillZfblQuyLList(string strPatientId, int nVisitId, ref IHDInpBillZfblQuyLList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM inp_bill_detail WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY item_no")
                .P("patient_id", strPatientId).P("visit_id", nVisitId), r => new IHDInpBillZfblQuyL
                {
                    strItemClass = S(r, "item_class"), strItemCode = S(r, "item_code"), strItemName = S(r, "item_name"), strItemSpec = S(r, "item_spec"),
                    dAmount = D(r, "amount"), strUnits = S(r, "units"), dCharges = D(r, "charges"), dCosts = D(r, "costs")
                });
        }
    }
}
