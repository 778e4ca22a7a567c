using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDDeptCostsListDAO：数据访问
    /// </summary>
    public class IHDDeptCostsListDAO : DAOBase
    {
        public IHDDeptCostsListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 住院费用明细（b 明细、m 主索引、u 操作员），按计价时间排序
        /// </summary>
        public int GetDeptCosts(IHDDeptCostsQry clsDeptCostsQry, ref IHDDeptCostsList clsList)
        {
            // b.* fetches every bill column, but the mapper below reads only some of them. The
            // LEFT JOINs keep bill rows that have no matching patient or operator, leaving inp_no,
            // name, date_of_birth or user_name null.
            StringBuilder sb = new StringBuilder("SELECT b.*, m.inp_no, m.name, m.date_of_birth, u.user_name FROM inp_bill_detail b"
                + " LEFT JOIN pat_master_index m ON m.patient_id = b.patient_id LEFT JOIN users u ON u.user_id = b.operator_no WHERE 1 = 1");
            // Both billing bounds are inclusive. With both set, the clause reads billing_date_time
            // >= :from AND billing_date_time <= :to.
            if (clsDeptCostsQry.dtBillingDateTimeFrom != null)
            {
                sb.Append(" AND b.billing_date_time >= :from");
            }
            if (clsDeptCostsQry.dtBillingDateTimeTo != null)
            {
                sb.Append(" AND b.billing_date_time <= :to");
            }
            if (clsDeptCostsQry.strOrderedBy != null)
            {
                sb.Append(" AND b.ordered_by = :ordered_by");
            }
            if (clsDeptCostsQry.strPerformedBy != null)
            {
                sb.Append(" AND b.performed_by = :performed_by");
            }
            // The binds below mirror the conditions above field by field. NHibernate fails on a
            // placeholder that has no value, or a value whose placeholder is missing, so change
            // both together. Ordering by patient and item number after billing time keeps rows
            // with equal times in a stable order.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY b.billing_date_time, b.patient_id, b.item_no").ToString());
            if (clsDeptCostsQry.dtBillingDateTimeFrom != null)
            {
                clsQuery.SetParam("from", clsDeptCostsQry.dtBillingDateTimeFrom);
            }
            if (clsDeptCostsQry.dtBillingDateTimeTo != null)
            {
                clsQuery.SetParam("to", clsDeptCostsQry.dtBillingDateTimeTo);
            }
            if (clsDeptCostsQry.strOrderedBy != null)
            {
                clsQuery.SetParam("ordered_by", clsDeptCostsQry.strOrderedBy);
            }
            if (clsDeptCostsQry.strPerformedBy != null)
            {
                clsQuery.SetParam("performed_by", clsDeptCostsQry.strPerformedBy);
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDDeptCosts clsDeptCosts = new IHDDeptCosts();
                clsDeptCosts.strPatientID = ReadString(clsRow, "patient_id");
                clsDeptCosts.strInpNo = ReadString(clsRow, "inp_no");
                clsDeptCosts.strName = ReadString(clsRow, "name");
                clsDeptCosts.strItemName = ReadString(clsRow, "item_name");
                clsDeptCosts.strItemSpec = ReadString(clsRow, "item_spec");
                clsDeptCosts.strUnits = ReadString(clsRow, "units");
                clsDeptCosts.dAmount = ReadDouble(clsRow, "amount");
                clsDeptCosts.dCosts = ReadDouble(clsRow, "costs");
                clsDeptCosts.dCharges = ReadDouble(clsRow, "charges");
                clsDeptCosts.dtBillingDateTime = ReadDateTime(clsRow, "billing_date_time");
                clsDeptCosts.strOperatorNo = ReadString(clsRow, "operator_no");
                // The rcpt_no column is stored in strRectNo.
                clsDeptCosts.strRectNo = ReadString(clsRow, "rcpt_no");
                clsDeptCosts.strUserName = ReadString(clsRow, "user_name");
                clsDeptCosts.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
                return clsDeptCosts;
            });
        }
    }
}
