/*
 * Builds the outpatient wait-queue filter that IHDWaitQueueInfoDAO also uses, counts matching
 * queue entries, and sets the queue state and doctor for one visit. Where produces the clause text
 * and Bind supplies the values; both test the same conditions in the same way. Any condition added
 * to one must be added to the other, or the query and its parameters fall out of step.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// OutpWaitQueueDAO：数据访问
    /// </summary>
    public class OutpWaitQueueDAO : DAOBase
    {
        public OutpWaitQueueDAO(ISession session) : base(session) { }

        /// <summary>
        /// 候诊队列的查询条件（别名 q）；未填的条件不参与
        /// </summary>
        internal static string Where(IHDWaitQueueQry clsQry)
        {
            // Starting with 1 = 1 lets every later condition be appended with AND. With no
            // condition set, the clause matches all rows.
            StringBuilder sb = new StringBuilder(" WHERE 1 = 1");
            // A null or empty label list adds no condition at all, instead of producing an IN with
            // no values.
            if (clsQry.strListClinicLabel != null && clsQry.strListClinicLabel.Count > 0)
            {
                sb.Append(" AND q.clinic_label IN (:clinic_labels)");
            }
            // The date bounds are inclusive and independent; giving only dtVisitDateFrom yields an
            // open-ended range.
            if (clsQry.dtVisitDateFrom != null)
            {
                sb.Append(" AND q.visit_date >= :visit_date_from");
            }
            if (clsQry.dtVisitDateTo != null)
            {
                sb.Append(" AND q.visit_date <= :visit_date_to");
            }
            if (clsQry.strRegisterDept != null)
            {
                sb.Append(" AND q.register_dept = :register_dept");
            }
            if (clsQry.strDoctor != null)
            {
                sb.Append(" AND q.doctor = :doctor");
            }
            if (clsQry.eListWaitQueueState != null && clsQry.eListWaitQueueState.Count > 0)
            {
                sb.Append(" AND q.state IN (:states)");
            }
            if (clsQry.nVisitNO != null)
            {
                sb.Append(" AND q.visit_no = :visit_no");
            }
            // Example: with only strDoctor set, the result is " WHERE 1 = 1 AND q.doctor =
            // :doctor".
            return sb.ToString();
        }

        /// <summary>
        /// 设定 Where 的参数
        /// </summary>
        internal static ISQLQuery Bind(ISQLQuery clsQuery, IHDWaitQueueQry clsQry)
        {
            // Each test here mirrors the matching test in Where, so every placeholder the clause
            // contains gets exactly one value.
            if (clsQry.strListClinicLabel != null && clsQry.strListClinicLabel.Count > 0)
            {
                clsQuery.SetParameterList("clinic_labels", clsQry.strListClinicLabel);
            }
            if (clsQry.dtVisitDateFrom != null)
            {
                clsQuery.SetParam("visit_date_from", clsQry.dtVisitDateFrom);
            }
            if (clsQry.dtVisitDateTo != null)
            {
                clsQuery.SetParam("visit_date_to", clsQry.dtVisitDateTo);
            }
            if (clsQry.strRegisterDept != null)
            {
                clsQuery.SetParam("register_dept", clsQry.strRegisterDept);
            }
            if (clsQry.strDoctor != null)
            {
                clsQuery.SetParam("doctor", clsQry.strDoctor);
            }
            if (clsQry.eListWaitQueueState != null && clsQry.eListWaitQueueState.Count > 0)
            {
                // States are converted to their int values before binding; for example, two chosen
                // states become two ints in the IN list.
                clsQuery.SetParameterList("states", clsQry.eListWaitQueueState.ConvertAll(eValue => (int)eValue));
            }
            if (clsQry.nVisitNO != null)
            {
                clsQuery.SetParam("visit_no", clsQry.nVisitNO);
            }
            return clsQuery;
        }

        /// <summary>
        /// 符合条件的候诊人数
        /// </summary>
        public int GetWaitQueueNum(IHDWaitQueueQry clsWaitQueueQry, ref int nRecNum)
        {
            // The count uses the same filter without joins, so it counts queue rows only.
            // Convert.ToInt32 is needed because PostgreSQL returns COUNT(*) as a 64-bit value.
            nRecNum = System.Convert.ToInt32(Scalar(Bind(Sql("SELECT COUNT(*) FROM outp_wait_queue q" + Where(clsWaitQueueQry)), clsWaitQueueQry)));
            // The count is both stored in nRecNum and returned.
            return nRecNum;
        }

        /// <summary>
        /// 按就诊日期和就诊号改候诊状态和医生
        /// </summary>
        public int UpdateWaitQueueStatusAndDoctor(IHDWaitQueueInfo clsWaitQueueInfo)
        {
            // Every row with the given visit_date and visit_no gets the new state and doctor; the
            // result is whatever Execute reports for the update.
            return Execute(Sql("UPDATE outp_wait_queue SET state = :state, doctor = :doctor WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .SetParam("state", clsWaitQueueInfo.eState).SetParam("doctor", clsWaitQueueInfo.strDoctor)
                .SetParam("visit_date", clsWaitQueueInfo.dtVisitDate).SetParam("visit_no", clsWaitQueueInfo.nVisitNO));
        }
    }
}
