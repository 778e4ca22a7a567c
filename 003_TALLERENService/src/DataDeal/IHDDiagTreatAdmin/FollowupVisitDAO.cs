/*
 * Reads and writes followup_visit_plan rows for one NHibernate session through the DAOBase
 * helpers. PlanQuery builds the filtered select, ordered by plan_no, and ReadPlan maps one row to
 * an IHDFollowupVisitPlan. Both are internal so IHDFollowupVisitPlanDAO can reuse them for its
 * list of plans with items. Insert and update share BindPlan, which binds all eight plan members
 * by name to whichever SQL text it is given. A new plan number comes from a database sequence, and
 * FollowupVisitRules runs CheckRequired on strPlanNo before every insert or update.
 */
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// FollowupVisitDAO：数据访问
    /// </summary>
    public class FollowupVisitDAO : DAOBase
    {
        public FollowupVisitDAO(ISession session) : base(session) { }

        /// <summary>
        /// 复诊随访计划：查询对象给了值的病人ID、计划号、科室作条件，按计划号
        /// </summary>
        internal ISQLQuery PlanQuery(IHDFollowupVisitPlanQry clsFollowupVisitPlanQry)
        {
            // "WHERE 1 = 1" lets every optional condition be appended with a leading " AND",
            // whether or not an earlier one was added. With only strPlanNo set, the text becomes
            // "... WHERE 1 = 1 AND plan_no = :plan_no ORDER BY plan_no". With all three members
            // null, every plan row is selected.
            StringBuilder sb = new StringBuilder("SELECT * FROM followup_visit_plan WHERE 1 = 1");
            if (clsFollowupVisitPlanQry.strPatientId != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsFollowupVisitPlanQry.strPlanNo != null)
            {
                sb.Append(" AND plan_no = :plan_no");
            }
            if (clsFollowupVisitPlanQry.strDeptCode != null)
            {
                sb.Append(" AND dept_code = :dept_code");
            }
            // The SQL text must be finished before Sql creates the query, so values are bound in a
            // second pass. Each null check below has to match its twin above, so that every
            // placeholder in the text gets exactly one value and no name is bound that the text
            // lacks.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY plan_no").ToString());
            if (clsFollowupVisitPlanQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsFollowupVisitPlanQry.strPatientId);
            }
            if (clsFollowupVisitPlanQry.strPlanNo != null)
            {
                clsQuery.SetParam("plan_no", clsFollowupVisitPlanQry.strPlanNo);
            }
            if (clsFollowupVisitPlanQry.strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", clsFollowupVisitPlanQry.strDeptCode);
            }
            return clsQuery;
        }

        /// <summary>
        /// Static, so other DAOs can map plan rows without an instance. Each column is read by name
        /// through the DAOBase Read helpers, and these are the same eight columns that BindPlan
        /// writes.
        /// </summary>
        internal static IHDFollowupVisitPlan ReadPlan(IDictionary clsRow)
        {
            IHDFollowupVisitPlan clsFollowupVisitPlan = new IHDFollowupVisitPlan();
            clsFollowupVisitPlan.strPatientId = ReadString(clsRow, "patient_id");
            clsFollowupVisitPlan.strPlanNo = ReadString(clsRow, "plan_no");
            clsFollowupVisitPlan.nVisitNo = ReadInt(clsRow, "visit_no");
            clsFollowupVisitPlan.dtVisitDateTime = ReadDateTime(clsRow, "visit_date_time");
            clsFollowupVisitPlan.strPlanSubject = ReadString(clsRow, "plan_subject");
            clsFollowupVisitPlan.strDeptCode = ReadString(clsRow, "dept_code");
            clsFollowupVisitPlan.strDoctor = ReadString(clsRow, "doctor");
            clsFollowupVisitPlan.dtEnterDateTime = ReadDateTime(clsRow, "enter_date_time");
            return clsFollowupVisitPlan;
        }

        /// <summary>
        /// 复诊随访计划（不含计划项）
        /// </summary>
        public int GetFollowupVisitPlanList(IHDFollowupVisitPlanQry clsFollowupVisitPlanQry, ref IHDFollowupVisitPlanList clsListFollowupVisitPlan)
        {
            // Plan items are not loaded here. Each plan keeps whatever
            // clsListFollowupVisitPlanItem the new object starts with. IHDFollowupVisitPlanDAO is
            // the path that attaches items.
            return Fill(clsListFollowupVisitPlan, PlanQuery(clsFollowupVisitPlanQry), ReadPlan);
        }

        /// <summary>
        /// 新计划号（序列 followup_visit_plan_no_seq）
        /// </summary>
        public int FetchFollowupVisitPlanNo(ref string strPlanNo)
        {
            // The sequence value is turned into a string, so plan numbers are numeric text. The
            // method returns 1 whenever NextVal returns without throwing.
            strPlanNo = NextVal("followup_visit_plan_no_seq").ToString();
            return 1;
        }

        /// <summary>
        /// Binds every member as it is, null or not, under the placeholder names shared by the
        /// INSERT and UPDATE text. A new column therefore has to be added here and in both
        /// statements.
        /// </summary>
        private ISQLQuery BindPlan(string strSql, IHDFollowupVisitPlan clsFollowupVisitPlan)
        {
            return Sql(strSql).SetParam("patient_id", clsFollowupVisitPlan.strPatientId).SetParam("plan_no", clsFollowupVisitPlan.strPlanNo).SetParam("visit_no", clsFollowupVisitPlan.nVisitNo).SetParam("visit_date_time", clsFollowupVisitPlan.dtVisitDateTime)
                .SetParam("plan_subject", clsFollowupVisitPlan.strPlanSubject).SetParam("dept_code", clsFollowupVisitPlan.strDeptCode).SetParam("doctor", clsFollowupVisitPlan.strDoctor).SetParam("enter_date_time", clsFollowupVisitPlan.dtEnterDateTime);
        }

        /// <summary>
        /// 插入复诊随访计划
        /// </summary>
        public int InsertFollowupVisitPlan(IHDFollowupVisitPlan clsFollowupVisitPlan)
        {
            return Execute(BindPlan("INSERT INTO followup_visit_plan (patient_id, plan_no, visit_no, visit_date_time, plan_subject, dept_code, doctor,"
                + " enter_date_time) VALUES (:patient_id, :plan_no, :visit_no, :visit_date_time, :plan_subject, :dept_code, :doctor, :enter_date_time)", clsFollowupVisitPlan));
        }

        /// <summary>
        /// 按计划号改复诊随访计划
        /// </summary>
        public int UpdateFollowupVisitPlan(IHDFollowupVisitPlan clsFollowupVisitPlan)
        {
            // plan_no serves only as the key in the WHERE clause and is never changed. Every other
            // column is overwritten from the object, so a caller changing one field must pass a
            // fully filled plan, or the other columns take the unset values.
            return Execute(BindPlan("UPDATE followup_visit_plan SET patient_id = :patient_id, visit_no = :visit_no, visit_date_time = :visit_date_time,"
                + " plan_subject = :plan_subject, dept_code = :dept_code, doctor = :doctor, enter_date_time = :enter_date_time WHERE plan_no = :plan_no", clsFollowupVisitPlan));
        }
    }
}
