/*
 * Reads, inserts, deletes and partly updates followup_visit_plan_item rows, which belong to a plan
 * through plan_no. GetFollowupVisitPlanItems is internal and fills a list the caller supplies;
 * IHDFollowupVisitPlanDAO calls it once per plan row while it builds its result. Delete always
 * acts on every item of a plan. Update does the same unless an item number narrows it.
 * FollowupVisitItemsRules checks the plan number before each of the three writes.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// FollowupVisitItemsDAO：数据访问
    /// </summary>
    public class FollowupVisitItemsDAO : DAOBase
    {
        public FollowupVisitItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 计划的各项，按项目序号
        /// </summary>
        internal int GetFollowupVisitPlanItems(string strPlanNo, IHDFollowupVisitPlanItemList list)
        {
            // Items come back ordered by plan_item_no. The list passed in is filled through
            // DAOBase.Fill and no new list is created here, so the caller creates and owns it.
            return Fill(list, Sql("SELECT * FROM followup_visit_plan_item WHERE plan_no = :plan_no ORDER BY plan_item_no").SetParam("plan_no", strPlanNo), clsRow =>
            {
                IHDFollowupVisitPlanItem clsFollowupVisitPlanItem = new IHDFollowupVisitPlanItem();
                clsFollowupVisitPlanItem.strPlanNo = ReadString(clsRow, "plan_no");
                clsFollowupVisitPlanItem.nPlanItemNo = ReadInt(clsRow, "plan_item_no");
                clsFollowupVisitPlanItem.dtPlanDateTime = ReadDateTime(clsRow, "plan_date_time");
                clsFollowupVisitPlanItem.strPlanContent = ReadString(clsRow, "plan_content");
                // need_message_alert is read as a raw value and cast, so the column must come back
                // as a boxed bool or as null; any other boxed type makes the cast throw
                // InvalidCastException.
                clsFollowupVisitPlanItem.bNeedMessageAlert = (bool?)ReadValue(clsRow, "need_message_alert");
                clsFollowupVisitPlanItem.strMessageContent = ReadString(clsRow, "message_content");
                // Both statuses are read through ReadEnum into their enum types.
                // UpdateFollowupVisitPlanItem can later change the followup status on its own.
                clsFollowupVisitPlanItem.eMessageAlertStatus = ReadEnum<IHDEnumMessageAlertStatus>(clsRow, "message_alert_status");
                clsFollowupVisitPlanItem.eFollowupVisitStatus = ReadEnum<IHDEnumFollowupVisitStatus>(clsRow, "followup_visit_status");
                clsFollowupVisitPlanItem.strDoctor = ReadString(clsRow, "doctor");
                clsFollowupVisitPlanItem.strPatientId = ReadString(clsRow, "patient_id");
                clsFollowupVisitPlanItem.nVisitNo = ReadInt(clsRow, "visit_no");
                clsFollowupVisitPlanItem.dtVisitDateTime = ReadDateTime(clsRow, "visit_date_time");
                return clsFollowupVisitPlanItem;
            });
        }

        /// <summary>
        /// 插入计划项
        /// </summary>
        public int InsertFollowupVisitPlanItem(IHDFollowupVisitPlanItem clsFollowupVisitPlanItem)
        {
            // Writes all twelve columns from the object, the same twelve the read mapping above
            // takes back. FollowupVisitItemsRules runs CheckRequired on strPlanNo and nPlanItemNo
            // before this runs; no other member is checked.
            return Execute(Sql("INSERT INTO followup_visit_plan_item (plan_no, plan_item_no, plan_date_time, plan_content, need_message_alert, message_content,"
                + " message_alert_status, followup_visit_status, doctor, patient_id, visit_no, visit_date_time) VALUES (:plan_no, :plan_item_no, :plan_date_time,"
                + " :plan_content, :need_message_alert, :message_content, :message_alert_status, :followup_visit_status, :doctor, :patient_id, :visit_no,"
                + " :visit_date_time)")
                .SetParam("plan_no", clsFollowupVisitPlanItem.strPlanNo).SetParam("plan_item_no", clsFollowupVisitPlanItem.nPlanItemNo).SetParam("plan_date_time", clsFollowupVisitPlanItem.dtPlanDateTime).SetParam("plan_content", clsFollowupVisitPlanItem.strPlanContent)
                .SetParam("need_message_alert", clsFollowupVisitPlanItem.bNeedMessageAlert).SetParam("message_content", clsFollowupVisitPlanItem.strMessageContent).SetParam("message_alert_status", clsFollowupVisitPlanItem.eMessageAlertStatus)
                .SetParam("followup_visit_status", clsFollowupVisitPlanItem.eFollowupVisitStatus).SetParam("doctor", clsFollowupVisitPlanItem.strDoctor).SetParam("patient_id", clsFollowupVisitPlanItem.strPatientId).SetParam("visit_no", clsFollowupVisitPlanItem.nVisitNo)
                .SetParam("visit_date_time", clsFollowupVisitPlanItem.dtVisitDateTime));
        }

        /// <summary>
        /// 删除计划的全部项
        /// </summary>
        public int DeleteFollowupVisitPlanItem(string strPlanNo)
        {
            // Removes every item with this plan_no in one statement. There is no item-number
            // filter, and the plan row itself in followup_visit_plan is left in place.
            return Execute(Sql("DELETE FROM followup_visit_plan_item WHERE plan_no = :plan_no").SetParam("plan_no", strPlanNo));
        }

        /// <summary>
        /// 改计划项的随访状态、就诊号、就诊时间（给了值的才改）；项目序号为空时改计划的全部项
        /// </summary>
        public int UpdateFollowupVisitPlanItem(IHDFollowupVisitPlanItem clsFollowupVisitPlanItem)
        {
            // Only members that carry a value become SET clauses, so a null member means "leave
            // this column as it is", not "write null".
            List<string> listSet = new List<string>();
            if (clsFollowupVisitPlanItem.eFollowupVisitStatus != null)
            {
                listSet.Add("followup_visit_status = :followup_visit_status");
            }
            if (clsFollowupVisitPlanItem.nVisitNo != null)
            {
                listSet.Add("visit_no = :visit_no");
            }
            if (clsFollowupVisitPlanItem.dtVisitDateTime != null)
            {
                listSet.Add("visit_date_time = :visit_date_time");
            }
            // When there is nothing to change, the method returns 0 and sends no SQL, which also
            // avoids building an UPDATE with an empty SET list.
            if (listSet.Count == 0)
            {
                return 0;
            }
            // A null nPlanItemNo drops the item filter, and every item of the plan is updated.
            // Example: only the status set gives "UPDATE followup_visit_plan_item SET
            // followup_visit_status = :followup_visit_status WHERE plan_no = :plan_no". The same
            // values plus nPlanItemNo 3 append " AND plan_item_no = :plan_item_no", bound to 3.
            ISQLQuery clsQuery = Sql("UPDATE followup_visit_plan_item SET " + string.Join(", ", listSet) + " WHERE plan_no = :plan_no"
                + (clsFollowupVisitPlanItem.nPlanItemNo != null ? " AND plan_item_no = :plan_item_no" : "")).SetParam("plan_no", clsFollowupVisitPlanItem.strPlanNo);
            // As with the text above, each binding check mirrors a clause check, so every
            // placeholder gets one value and no unused name is bound.
            if (clsFollowupVisitPlanItem.eFollowupVisitStatus != null)
            {
                clsQuery.SetParam("followup_visit_status", clsFollowupVisitPlanItem.eFollowupVisitStatus);
            }
            if (clsFollowupVisitPlanItem.nVisitNo != null)
            {
                clsQuery.SetParam("visit_no", clsFollowupVisitPlanItem.nVisitNo);
            }
            if (clsFollowupVisitPlanItem.dtVisitDateTime != null)
            {
                clsQuery.SetParam("visit_date_time", clsFollowupVisitPlanItem.dtVisitDateTime);
            }
            if (clsFollowupVisitPlanItem.nPlanItemNo != null)
            {
                clsQuery.SetParam("plan_item_no", clsFollowupVisitPlanItem.nPlanItemNo);
            }
            return Execute(clsQuery);
        }
    }
}
