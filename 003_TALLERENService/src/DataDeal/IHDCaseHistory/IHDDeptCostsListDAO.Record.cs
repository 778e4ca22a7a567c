using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class IHDDeptCostsListDAO
    {
        /// <summary>
        /// 住院费用明细（b 明细、m 主索引、u 操作员），按计价时间排序
        /// </summary>
        public int GetDeptCosts(IHDDeptCostsQry q, ref IHDDeptCostsList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT b.*, m.inp_no, m.name, m.date_of_birth, u.user_name FROM inp_bill_detail b"
                + " LEFT JOIN pat_master_index m ON m.patient_id = b.patient_id LEFT JOIN users u ON u.user_id = b.operator_no WHERE 1 = 1");
            if (q.dtBillingDateTimeFrom != null) sb.Append(" AND b.billing_date_time >= :from");
            if (q.dtBillingDateTimeTo != null) sb.Append(" AND b.billing_date_time <= :to");
            if (q.strOrderedBy != null) sb.Append(" AND b.ordered_by = :ordered_by");
            if (q.strPerformedBy != null) sb.Append(" AND b.performed_by = :performed_by");
            ISQLQuery s = Sql(sb.Append(" ORDER BY b.billing_date_time, b.patient_id, b.item_no").ToString());
            if (q.dtBillingDateTimeFrom != null) s.P("from", q.dtBillingDateTimeFrom);
            if (q.dtBillingDateTimeTo != null) s.P("to", q.dtBillingDateTimeTo);
            if (q.strOrderedBy != null) s.P("ordered_by", q.strOrderedBy);
            if (q.strPerformedBy != null) s.P("performed_by", q.strPerformedBy);
            return Fill(clsList, s, r =>
            {
                IHDDeptCosts c = new IHDDeptCosts();
                c.strPatientID = S(r, "patient_id");
                c.strInpNo = S(r, "inp_no");
                c.strName = S(r, "name");
                c.strItemName = S(r, "item_name");
                c.strItemSpec = S(r, "item_spec");
                c.strUnits = S(r, "units");
                c.dAmount = D(r, "amount");
                c.dCosts = D(r, "costs");
                c.dCharges = D(r, "charges");
                c.dtBillingDateTime = DT(r, "billing_date_time");
                c.strOperatorNo = S(r, "operator_no");
                c.strRectNo = S(r, "rcpt_no");
                c.strUserName = S(r, "user_name");
                c.dtDateOfBirth = DT(r, "date_of_birth");
                return c;
            });
        }
    }
}
