/*
 * Totals a patient's prepayment_rcpt rows in one aggregate query. It returns the receipt count and
 * writes the summed amount to dAmount.
 */
using System;
using NHibernate;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// PrepaymentRcptDAO：数据访问
    /// </summary>
    public class PrepaymentRcptDAO : DAOBase
    {
        public PrepaymentRcptDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人预交金合计（dAmount），返回收据条数
        /// </summary>
        public int GetPrepaymentRcptAmount(string strPatientID, ref double dAmount)
        {
            // The aggregate always yields one row, read as an object array in SELECT order: index
            // 0 is the count, index 1 the sum. COALESCE turns a missing sum into 0, so no receipts
            // gives dAmount 0 and a return of 0. Receipts of 100 and 50 give 150 and 2.
            object[] row = (object[])Scalar(Sql("SELECT COUNT(*) AS n, COALESCE(SUM(amount), 0) AS amount FROM prepayment_rcpt WHERE patient_id = :patient_id")
                .SetParam("patient_id", strPatientID));
            dAmount = Convert.ToDouble(row[1]);
            return Convert.ToInt32(row[0]);
        }
    }
}
