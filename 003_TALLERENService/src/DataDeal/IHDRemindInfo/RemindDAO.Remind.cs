using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    public partial class RemindDAO
    {
        /// <summary>
        /// 按提醒ID更新提醒，值为 null 的项保持原值
        /// </summary>
        public int UpdateRemind(IHDRemind c)
        {
            return Execute(Sql("UPDATE remind SET remind_type = COALESCE(:remind_type, remind_type), start_date_time = COALESCE(:start_date_time, start_date_time),"
                + " remind_date_time = COALESCE(:remind_date_time, remind_date_time), repeat_interval = COALESCE(:repeat_interval, repeat_interval),"
                + " remind_depict = COALESCE(:remind_depict, remind_depict), remind_index = COALESCE(:remind_index, remind_index),"
                + " remind_user_id = COALESCE(:remind_user_id, remind_user_id), remind_user_name = COALESCE(:remind_user_name, remind_user_name),"
                + " delete_flag = COALESCE(:delete_flag, delete_flag), delete_user_id = COALESCE(:delete_user_id, delete_user_id),"
                + " delete_user_name = COALESCE(:delete_user_name, delete_user_name) WHERE remind_id = :remind_id")
                .P("remind_id", c.lRemindID).P("remind_type", c.eRemindType).P("start_date_time", c.dtStartDateTime)
                .P("remind_date_time", c.dtRemindDateTime).P("repeat_interval", c.nRepeatInterval).P("remind_depict", c.strRemindDepict)
                .P("remind_index", c.strRemindIndex).P("remind_user_id", c.strRemindUserID).P("remind_user_name", c.strRemindUserName)
                .P("delete_flag", c.nDeleteFlag).P("delete_user_id", c.strDeleteUserID).P("delete_user_name", c.strDeleteUserName));
        }

        /// <summary>
        /// 删除病人的提醒，给出的就诊、类别、索引、开始时间、提醒ID作为条件
        /// </summary>
        public int DeleteRemind(IHDDeleteRemind c)
        {
            bool bVisit = c.nListVisitID != null && c.nListVisitID.Count > 0;
            bool bType = c.eListRemindType != null && c.eListRemindType.Count > 0;
            StringBuilder sb = new StringBuilder("DELETE FROM remind WHERE patient_id = :patient_id");
            if (bVisit) sb.Append(" AND visit_id IN (:visit_ids)");
            if (bType) sb.Append(" AND remind_type IN (:remind_types)");
            if (c.strRemindIndex != null) sb.Append(" AND remind_index = :remind_index");
            if (c.dtStartDateTime != null) sb.Append(" AND start_date_time = :start_date_time");
            if (c.lRemindID != null) sb.Append(" AND remind_id = :remind_id");
            ISQLQuery s = Sql(sb.ToString()).P("patient_id", c.strPatientID);
            if (bVisit) s.SetParameterList("visit_ids", c.nListVisitID);
            if (bType) s.SetParameterList("remind_types", c.eListRemindType.Select(e => (int)e).ToList());
            if (c.strRemindIndex != null) s.P("remind_index", c.strRemindIndex);
            if (c.dtStartDateTime != null) s.P("start_date_time", c.dtStartDateTime);
            if (c.lRemindID != null) s.P("remind_id", c.lRemindID);
            return Execute(s);
        }
    }
}
