using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class FollowupVisitItemsDAO
    {
        /// <summary>
        /// 计划的各项，按项目序号
        /// </summary>
        internal int GetFollowupVisitPlanItems(string strPlanNo, IHDFollowupVisitPlanItemList list)
        {
            return Fill(list, Sql("SELECT * FROM followup_visit_plan_item WHERE plan_no = :plan_no ORDER BY plan_item_no").P("plan_no", strPlanNo), r =>
            {
                IHDFollowupVisitPlanItem c = new IHDFollowupVisitPlanItem();
                c.strPlanNo = S(r, "plan_no");
                c.nPlanItemNo = N(r, "plan_item_no");
                c.dtPlanDateTime = DT(r, "plan_date_time");
                c.strPlanContent = S(r, "plan_content");
                c.bNeedMessageAlert = (bool?)V(r, "need_message_alert");
                c.strMessageContent = S(r, "message_content");
                c.eMessageAlertStatus = E<IHDEnumMessageAlertStatus>(r, "message_alert_status");
                c.eFollowupVisitStatus = E<IHDEnumFollowupVisitStatus>(r, "followup_visit_status");
                c.strDoctor = S(r, "doctor");
                c.strPatientId = S(r, "patient_id");
                c.nVisitNo = N(r, "visit_no");
                c.dtVisitDateTime = DT(r, "visit_date_time");
                return c;
            });
        }

        /// <summary>
        /// 插入计划项
        /// </summary>
        public int InsertFollowupVisitPlanItem(IHDFollowupVisitPlanItem c)
        {
            return Execute(Sql("INSERT INTO followup_visit_plan_item (plan_no, plan_item_no, plan_date_time, plan_content, need_message_alert, message_content,"
                + " message_alert_status, followup_visit_status, doctor, patient_id, visit_no, visit_date_time) VALUES (:plan_no, :plan_item_no, :plan_date_time,"
                + " :plan_content, :need_message_alert, :message_content, :message_alert_status, :followup_visit_status, :doctor, :patient_id, :visit_no,"
                + " :visit_date_time)")
                .P("plan_no", c.strPlanNo).P("plan_item_no", c.nPlanItemNo).P("plan_date_time", c.dtPlanDateTime).P("plan_content", c.strPlanContent)
                .P("need_message_alert", c.bNeedMessageAlert).P("message_content", c.strMessageContent).P("message_alert_status", c.eMessageAlertStatus)
                .P("followup_visit_status", c.eFollowupVisitStatus).P("doctor", c.strDoctor).P("patient_id", c.strPatientId).P("visit_no", c.nVisitNo)
                .P("visit_date_time", c.dtVisitDateTime));
        }

        /// <summary>
        /// 删除计划的全部项
        /// </summary>
        public int DeleteFollowupVisitPlanItem(string strPlanNo)
        {
            return Execute(Sql("DELETE FROM followup_visit_plan_item WHERE plan_no = :plan_no").P("plan_no", strPlanNo));
        }

        /// <summary>
        /// 改计划项的随访状态、就诊号、就诊时间（给了值的才改）；项目序号为空时改计划的全部项
        /// </summary>
        public int UpdateFollowupVisitPlanItem(IHDFollowupVisitPlanItem c)
        {
            List<string> listSet = new List<string>();
            if (c.eFollowupVisitStatus != null) listSet.Add("followup_visit_status = :followup_visit_status");
            if (c.nVisitNo != null) listSet.Add("visit_no = :visit_no");
            if (c.dtVisitDateTime != null) listSet.Add("visit_date_time = :visit_date_time");
            if (listSet.Count == 0)
            {
                return 0;
            }
            ISQLQuery q = Sql("UPDATE followup_visit_plan_item SET " + string.Join(", ", listSet) + " WHERE plan_no = :plan_no"
                + (c.nPlanItemNo != null ? " AND plan_item_no = :plan_item_no" : "")).P("plan_no", c.strPlanNo);
            if (c.eFollowupVisitStatus != null) q.P("followup_visit_status", c.eFollowupVisitStatus);
            if (c.nVisitNo != null) q.P("visit_no", c.nVisitNo);
            if (c.dtVisitDateTime != null) q.P("visit_date_time", c.dtVisitDateTime);
            if (c.nPlanItemNo != null) q.P("plan_item_no", c.nPlanItemNo);
            return Execute(q);
        }
    }
}
