/*
 * Reads and writes inpatient bill detail rows for one patient visit in inp_bill_detail, using
 * named-parameter SQL built on the DAOBase helpers Sql, SetParam, Scalar, Select, Fill and
 * Execute. ReadInpBillDetail maps full detail rows, and it is fed by the joined SELECT_BILL text
 * so that department and operator names come with each row. The operation cost methods work as a
 * set. GetPatOperationItemNo finds the item numbers that bound the operation, and the pre and
 * after methods sum costs on either side of them through CostsQuery and SumCosts.
 */
using System;
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// InpBillDetailDAO：数据访问
    /// </summary>
    public class InpBillDetailDAO : DAOBase
    {
        public InpBillDetailDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人本次住院的计价金额合计（dCosts）与应收合计（dCharges），返回明细条数
        /// </summary>
        public int GetInpBillSum(string strPatientID, int nVisitID, ref double dCosts, ref double dCharges)
        {
            // An aggregate without GROUP BY yields exactly one row even when a visit has no
            // details. COALESCE turns the NULL sums in that case into 0, so row[1] and row[2] hold
            // numbers to convert. Example: three rows with costs 10, 20 and 30 give dCosts 60 and
            // return 3.
            object[] row = (object[])Scalar(Sql("SELECT COUNT(*) AS n, COALESCE(SUM(costs), 0) AS costs, COALESCE(SUM(charges), 0) AS charges FROM inp_bill_detail"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id").SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID));
            dCosts = Convert.ToDouble(row[1]);
            dCharges = Convert.ToDouble(row[2]);
            return Convert.ToInt32(row[0]);
        }

        /// <summary>
        /// The LEFT JOINs keep a bill row whose ordered_by, performed_by or operator_no has no
        /// match in the dictionaries; that name column is null instead of the row being dropped.
        /// The three aliases are the column names ReadInpBillDetail reads.
        /// </summary>
        internal const string SELECT_BILL = "SELECT b.*, o.dept_name AS ordered_by_name, p.dept_name AS performed_by_name, s.name AS operator_name"
            + " FROM inp_bill_detail b LEFT JOIN dept_dict o ON o.dept_code = b.ordered_by LEFT JOIN dept_dict p ON p.dept_code = b.performed_by"
            + " LEFT JOIN staff_dict s ON s.emp_no = b.operator_no";

        /// <summary>
        /// 住院费用明细行
        /// </summary>
        internal static IHDInpBillDetail ReadInpBillDetail(IDictionary clsRow)
        {
            // item_class goes through IHDChargeInfoDAO.ReadItemClass into the enum, while
            // InsertInpBillDetail writes it with IHDChargeInfoDAO.ItemClass, so the two must
            // agree. The three *_name fields exist only in rows from SELECT_BILL.
            return new IHDInpBillDetail
            {
                strPatientId = ReadString(clsRow, "patient_id"), nVisitId = ReadInt(clsRow, "visit_id"), nItemNo = ReadInt(clsRow, "item_no"),
                eChargeItemClass = IHDChargeInfoDAO.ReadItemClass(clsRow, "item_class"), strItemCode = ReadString(clsRow, "item_code"), strItemName = ReadString(clsRow, "item_name"),
                strItemSpec = ReadString(clsRow, "item_spec"), dAmount = ReadDouble(clsRow, "amount"), strUnits = ReadString(clsRow, "units"), strOrderedBy = ReadString(clsRow, "ordered_by"),
                strPerformedBy = ReadString(clsRow, "performed_by"), dCharges = ReadDouble(clsRow, "charges"), dCosts = ReadDouble(clsRow, "costs"), strOperatorNo = ReadString(clsRow, "operator_no"),
                strRCPTNo = ReadString(clsRow, "rcpt_no"), dtBillingDateTime = ReadDateTime(clsRow, "billing_date_time"), dSpecialCharges = ReadDouble(clsRow, "special_charges"),
                strOperatorName = ReadString(clsRow, "operator_name"), strOrderedByName = ReadString(clsRow, "ordered_by_name"), strPerformedByName = ReadString(clsRow, "performed_by_name")
            };
        }

        /// <summary>
        /// 写入一条住院费用明细
        /// </summary>
        public int InsertInpBillDetail(IHDInpBillDetail clsInpBillDetail)
        {
            // Only the table's own columns are written. The operator and department names are not
            // stored; they come back only through the joins in SELECT_BILL.
            return Execute(Sql("INSERT INTO inp_bill_detail (patient_id, visit_id, item_no, item_class, item_code, item_name, item_spec, amount, units,"
                + " ordered_by, performed_by, charges, costs, operator_no, rcpt_no, billing_date_time, special_charges) VALUES (:patient_id, :visit_id,"
                + " :item_no, :item_class, :item_code, :item_name, :item_spec, :amount, :units, :ordered_by, :performed_by, :charges, :costs,"
                + " :operator_no, :rcpt_no, :billing_date_time, :special_charges)")
                .SetParam("patient_id", clsInpBillDetail.strPatientId).SetParam("visit_id", clsInpBillDetail.nVisitId).SetParam("item_no", clsInpBillDetail.nItemNo).SetParam("item_class", IHDChargeInfoDAO.ItemClass(clsInpBillDetail.eChargeItemClass))
                .SetParam("item_code", clsInpBillDetail.strItemCode).SetParam("item_name", clsInpBillDetail.strItemName).SetParam("item_spec", clsInpBillDetail.strItemSpec).SetParam("amount", clsInpBillDetail.dAmount).SetParam("units", clsInpBillDetail.strUnits)
                .SetParam("ordered_by", clsInpBillDetail.strOrderedBy).SetParam("performed_by", clsInpBillDetail.strPerformedBy).SetParam("charges", clsInpBillDetail.dCharges).SetParam("costs", clsInpBillDetail.dCosts)
                .SetParam("operator_no", clsInpBillDetail.strOperatorNo).SetParam("rcpt_no", clsInpBillDetail.strRCPTNo).SetParam("billing_date_time", clsInpBillDetail.dtBillingDateTime).SetParam("special_charges", clsInpBillDetail.dSpecialCharges));
        }

        /// <summary>
        /// 按类别、项目、规格、单位、操作员、计价时间范围查住院费用明细，未给的条件不用
        /// </summary>
        public int SearchInpBillDetailList(IHDInpBillDetailQry clsInpBillDetailQry, ref IHDInpBillDetailList clsList)
        {
            // WHERE 1 = 1 lets every optional condition below start with AND, whichever ones are
            // set.
            StringBuilder sb = new StringBuilder(SELECT_BILL + " WHERE 1 = 1");
            // A condition is added only for a non-null field. An empty string still counts as a
            // value and still filters.
            if (clsInpBillDetailQry.chItemClass != null)
            {
                sb.Append(" AND b.item_class = :item_class");
            }
            if (clsInpBillDetailQry.strItemCode != null)
            {
                sb.Append(" AND b.item_code = :item_code");
            }
            if (clsInpBillDetailQry.strItemSpec != null)
            {
                sb.Append(" AND b.item_spec = :item_spec");
            }
            if (clsInpBillDetailQry.strUnits != null)
            {
                sb.Append(" AND b.units = :units");
            }
            if (clsInpBillDetailQry.strOperatorNo != null)
            {
                sb.Append(" AND b.operator_no = :operator_no");
            }
            // Both time bounds are inclusive and apply to billing_date_time. Example: setting only
            // strItemCode and dtStartDateTimeFrom gives "WHERE 1 = 1 AND b.item_code = :item_code
            // AND b.billing_date_time >= :date_from".
            if (clsInpBillDetailQry.dtStartDateTimeFrom != null)
            {
                sb.Append(" AND b.billing_date_time >= :date_from");
            }
            if (clsInpBillDetailQry.dtStartDateTimeTo != null)
            {
                sb.Append(" AND b.billing_date_time <= :date_to");
            }
            // Parameters can only be bound once the query exists, so the same null tests run a
            // second time. Each branch here must match one above, or a parameter is left unbound
            // or names a placeholder that the SQL lacks.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY b.patient_id, b.visit_id, b.item_no").ToString());
            if (clsInpBillDetailQry.chItemClass != null)
            {
                clsQuery.SetParam("item_class", clsInpBillDetailQry.chItemClass);
            }
            if (clsInpBillDetailQry.strItemCode != null)
            {
                clsQuery.SetParam("item_code", clsInpBillDetailQry.strItemCode);
            }
            if (clsInpBillDetailQry.strItemSpec != null)
            {
                clsQuery.SetParam("item_spec", clsInpBillDetailQry.strItemSpec);
            }
            if (clsInpBillDetailQry.strUnits != null)
            {
                clsQuery.SetParam("units", clsInpBillDetailQry.strUnits);
            }
            if (clsInpBillDetailQry.strOperatorNo != null)
            {
                clsQuery.SetParam("operator_no", clsInpBillDetailQry.strOperatorNo);
            }
            if (clsInpBillDetailQry.dtStartDateTimeFrom != null)
            {
                clsQuery.SetParam("date_from", clsInpBillDetailQry.dtStartDateTimeFrom);
            }
            if (clsInpBillDetailQry.dtStartDateTimeTo != null)
            {
                clsQuery.SetParam("date_to", clsInpBillDetailQry.dtStartDateTimeTo);
            }
            // Fill maps each row through ReadInpBillDetail into the caller's list, ordered by
            // patient, then visit, then item number.
            return Fill(clsList, clsQuery, clsRow => ReadInpBillDetail(clsRow));
        }

        /// <summary>
        /// 手术起止项目序号：手术科室执行的第一项与麻醉科执行的最后一项，两者都有时返回 1
        /// </summary>
        public int GetPatOperationItemNo(string strPatientId, int nVisitId, string strPerformBy, string strDeptCode,
            ref int nPreOperationItemNo, ref int nAfterOperationItemNo)
        {
            // FILTER limits each aggregate to its own department while one scan covers the whole
            // visit. With no GROUP BY the result has exactly one row, so [0] exists even when
            // nothing matches. Example: perform_by rows with item_no 5 and 7 and dept_code rows
            // with 6 and 9 give pre_no 5 and after_no 9.
            IDictionary clsRow = Select(Sql("SELECT MIN(item_no) FILTER (WHERE performed_by = :perform_by) AS pre_no,"
                + " MAX(item_no) FILTER (WHERE performed_by = :dept_code) AS after_no FROM inp_bill_detail WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("perform_by", strPerformBy).SetParam("dept_code", strDeptCode).SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId))[0];
            // If either department has no rows, its aggregate is NULL. The method then returns 0
            // and leaves both ref numbers as the caller passed them.
            if (ReadInt(clsRow, "pre_no") == null || ReadInt(clsRow, "after_no") == null)
            {
                return 0;
            }
            nPreOperationItemNo = ReadInt(clsRow, "pre_no").Value;
            nAfterOperationItemNo = ReadInt(clsRow, "after_no").Value;
            return 1;
        }

        /// <summary>
        /// SUM over no rows, or over only NULL costs, is NULL, so dCosts becomes null and 0 is
        /// returned; any summed value returns 1. Unlike GetInpBillSum, there is no COALESCE here.
        /// </summary>
        private int SumCosts(ISQLQuery clsQuery, ref double? dCosts)
        {
            dCosts = ReadDouble(Select(clsQuery)[0], "costs");
            return dCosts == null ? 0 : 1;
        }

        /// <summary>
        /// strWhere is appended to the SQL text as is, so it must start with a space and AND.
        /// Callers bind its parameters on the returned query.
        /// </summary>
        private ISQLQuery CostsQuery(string strWhere, string strPatientId, int nVisitId)
        {
            return Sql("SELECT SUM(costs) AS costs FROM inp_bill_detail WHERE patient_id = :patient_id AND visit_id = :visit_id" + strWhere)
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId);
        }

        /// <summary>
        /// 手术费用：手术科室与麻醉科执行的费用合计
        /// </summary>
        public int GetPatOperationCosts(string strPatientId, int nVisitId, string strPerformBy, string strDeptCode, ref double? dCosts)
        {
            // The rows of both departments are summed together, whatever their item numbers.
            return SumCosts(CostsQuery(" AND performed_by IN (:perform_by, :dept_code)", strPatientId, nVisitId)
                .SetParam("perform_by", strPerformBy).SetParam("dept_code", strDeptCode), ref dCosts);
        }

        /// <summary>
        /// 术前费用：序号小于手术起始项目的费用合计
        /// </summary>
        public int GetPatPreOperationCosts(string strPatientId, int nVisitId, int nPreOperationItemNo, ref double? dCosts)
        {
            // The bound is strict, so the operation's first item is left out. Rows between the two
            // operation item numbers that neither department performed fall in none of the
            // operation, pre or after sums.
            return SumCosts(CostsQuery(" AND item_no < :item_no", strPatientId, nVisitId).SetParam("item_no", nPreOperationItemNo), ref dCosts);
        }

        /// <summary>
        /// 术后费用：序号大于手术结束项目的费用合计
        /// </summary>
        public int GetPatAfterOperationCosts(string strPatientId, int nVisitId, int nAfterOperationItemNo, ref double? dCosts)
        {
            // The bound is strict, so the operation's last item is left out of this sum.
            return SumCosts(CostsQuery(" AND item_no > :item_no", strPatientId, nVisitId).SetParam("item_no", nAfterOperationItemNo), ref dCosts);
        }

        /// <summary>
        /// 无手术病人的费用合计
        /// </summary>
        public int GetPatNoOperationCosts(string strPatientId, int nVisitId, ref double? dCosts)
        {
            // An empty strWhere leaves only the patient and visit filter, so the whole visit is
            // summed.
            return SumCosts(CostsQuery("", strPatientId, nVisitId), ref dCosts);
        }

        /// <summary>
        /// 按计价日期的费用合计
        /// </summary>
        public int GetCostsAndDateList(string strPatientId, int nVisitId, ref IHDCostsAndDateList clsList)
        {
            // date_trunc cuts each billing time to midnight, and GROUP BY 1 and ORDER BY 1 refer
            // to that first column. The result is one row per billing day in ascending order, and
            // days with no bills give no row. Example: costs of 5 at 09:00 and 7 at 18:00 on the
            // same day give one row of 12.
            return Fill(clsList, Sql("SELECT date_trunc('day', billing_date_time) AS day, SUM(costs) AS costs FROM inp_bill_detail"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id GROUP BY 1 ORDER BY 1").SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId),
                clsRow => new IHDCostsAndDate { dtDate = ReadDateTime(clsRow, "day"), dCosts = ReadDouble(clsRow, "costs") });
        }

        /// <summary>
        /// 算自付比例用的费用明细行
        /// </summary>
        public int GetInpBillZfblQuyLList(string strPatientId, int nVisitId, ref IHDInpBillZfblQuyLList clsList)
        {
            // item_class is read here as its raw string, not through ReadItemClass as in
            // ReadInpBillDetail. The joined names are not read, so a plain SELECT * is enough.
            return Fill(clsList, Sql("SELECT * FROM inp_bill_detail WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY item_no")
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId), clsRow => new IHDInpBillZfblQuyL
                {
                    strItemClass = ReadString(clsRow, "item_class"), strItemCode = ReadString(clsRow, "item_code"), strItemName = ReadString(clsRow, "item_name"), strItemSpec = ReadString(clsRow, "item_spec"),
                    dAmount = ReadDouble(clsRow, "amount"), strUnits = ReadString(clsRow, "units"), dCharges = ReadDouble(clsRow, "charges"), dCosts = ReadDouble(clsRow, "costs")
                });
        }
    }
}
