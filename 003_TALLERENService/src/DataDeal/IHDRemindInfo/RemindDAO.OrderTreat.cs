using System.Collections;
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
        /// 删除病人就诊的某提醒（按提醒索引）
        /// </summary>
        public int DeleteRemind(IHDRemind c)
        {
            return Execute(Sql("DELETE FROM remind WHERE patient_id = :patient_id AND visit_id = :visit_id AND remind_index = :remind_index")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("remind_index", c.strRemindIndex));
        }

        /// <summary>
        /// 新的提醒ID（序列 remind_id_seq）
        /// </summary>
        public int FetchNewRemindID(ref long lRemindID)
        {
            lRemindID = NextVal("remind_id_seq");
            return 1;
        }

        /// <summary>
        /// 插入一条提醒
        /// </summary>
        public int InsertRemind(IHDRemind c)
        {
            return Execute(Sql("INSERT INTO remind (remind_id, patient_id, visit_id, visit_date, visit_no, remind_type, start_date_time, remind_date_time, repeat_interval, remind_depict, remind_index, remind_user_id, remind_user_name, delete_flag, delete_user_id, delete_user_name)"
                + " VALUES (:remind_id, :patient_id, :visit_id, :visit_date, :visit_no, :remind_type, :start_date_time, :remind_date_time, :repeat_interval, :remind_depict, :remind_index, :remind_user_id, :remind_user_name, :delete_flag, :delete_user_id, :delete_user_name)")
                .P("remind_id", c.lRemindID)
                .P("patient_id", c.strPatientID)
                .P("visit_id", c.nVisitID)
                .P("visit_date", c.dtVisitDate)
                .P("visit_no", c.nVisitNo)
                .P("remind_type", c.eRemindType)
                .P("start_date_time", c.dtStartDateTime)
                .P("remind_date_time", c.dtRemindDateTime)
                .P("repeat_interval", c.nRepeatInterval)
                .P("remind_depict", c.strRemindDepict)
                .P("remind_index", c.strRemindIndex)
                .P("remind_user_id", c.strRemindUserID)
                .P("remind_user_name", c.strRemindUserName)
                .P("delete_flag", c.nDeleteFlag)
                .P("delete_user_id", c.strDeleteUserID)
                .P("delete_user_name", c.strDeleteUserName));
        }
    }
}
