using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class FollowupVisitDAO
    {
        /// <summary>
        /// 复诊随访计划：查询对象给了值的病人ID、计划号、科室作条件，按计划号
        /// </summary>
        internal ISQLQuery PlanQuery(IHDFollowupVisitPlanQry q)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM followup_visit_plan WHERE 1 = 1");
            if (q.strPatientId != null) sb.Append(" AND patient_id = :patient_id");
            if (q.strPlanNo != null) sb.Append(" AND plan_no = :plan_no");
            if (q.strDeptCode != null) sb.Append(" AND dept_code = :dept_code");
            ISQLQuery s = Sql(sb.Append(" ORDER BY plan_no").ToString());
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            if (q.strPlanNo != null) s.P("plan_no", q.strPlanNo);
            if (q.strDeptCode != null) s.P("dept_code", q.strDeptCode);
            return s;
        }

        internal static IHDFollowupVisitPlan ReadPlan(IDictionary r)
        {
            IHDFollowupVisitPlan c = new IHDFollowupVisitPlan();
            c.strPatientId = S(r, "patient_id");
            c.strPlanNo = S(r, "plan_no");
            c.nVisitNo = N(r, "visit_no");
            c.dtVisitDateTime = DT(r, "visit_date_time");
            c.strPlanSubject = S(r, "plan_subject");
            c.strDeptCode = S(r, "dept_code");
            c.strDoctor = S(r, "doctor");
            c.dtEnterDateTime = DT(r, "enter_date_time");
            return c;
        }

        /// <summary>
        /// 复诊随访计划（不含计划项）
        /// </summary>
        public int GetFollowupVisitPlanList(IHDFollowupVisitPlanQry q, ref IHDFollowupVisitPlanList clsListFollowupVisitPlan)
        {
            return Fill(clsListFollowupVisitPlan, PlanQuery(q), ReadPlan);
        }

        /// <summary>
        /// 新计划号（序列 followup_visit_plan_no_seq）
        /// </summary>
        public int FetchFollowupVisitPlanNo(ref string strPlanNo)
        {
            strPlanNo = NextVal("followup_visit_plan_no_seq").ToString();
            return 1;
        }

        private ISQLQuery BindPlan(string strSql, IHDFollowupVisitPlan c)
        {
            return Sql(strSql).P("patient_id", c.strPatientId).P("plan_no", c.strPlanNo).P("visit_no", c.nVisitNo).P("visit_date_time", c.dtVisitDateTime)
                .P("plan_subject", c.strPlanSubject).P("dept_code", c.strDeptCode).P("doctor", c.strDoctor).P("enter_date_time", c.dtEnterDateTime);
        }

        /// <summary>
        /// 插入复诊随访计划
        /// </summary>
        public int InsertFollowupVisitPlan(IHDFollowupVisitPlan c)
        {
            return Execute(BindPlan("INSERT INTO followup_visit_plan (patient_id, plan_no, visit_no, visit_date_time, plan_subject, dept_code, doctor,"
                + " enter_date_time) VALUES (:patient_id, :plan_no, :visit_no, :visit_date_time, :plan_subject, :dept_code, :doctor, :enter_date_time)", c));
        }

        /// <summary>
        /// 按计划号改复诊随访计划
        /// </summary>
        public int UpdateFollowupVisitPlan(IHDFollowupVisitPlan c)
        {
            return Execute(BindPlan("UPDATE followup_visit_plan SET patient_id = :patient_id, visit_no = :visit_no, visit_date_time = :visit_date_time,"
                + " plan_subject = :plan_subject, dept_code = :dept_code, doctor = :doctor, enter_date_time = :enter_date_time WHERE plan_no = :plan_no", c));
        }
    }
}
