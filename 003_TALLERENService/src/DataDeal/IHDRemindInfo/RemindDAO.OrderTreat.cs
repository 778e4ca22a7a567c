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
        public int DeleteRemind(IHDRemind clsRemind)
        {
            return Execute(Sql("DELETE FROM remind WHERE patient_id = :patient_id AND visit_id = :visit_id AND remind_index = :remind_index")
                .SetParam("patient_id", clsRemind.strPatientID).SetParam("visit_id", clsRemind.nVisitID).SetParam("remind_index", clsRemind.strRemindIndex));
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
        public int InsertRemind(IHDRemind clsRemind)
        {
            return Execute(Sql("INSERT INTO remind (remind_id, patient_id, visit_id, visit_date, visit_no, remind_type, start_date_time, remind_date_time, repeat_interval, remind_depict, remind_index, remind_user_id, remind_user_name, delete_flag, delete_user_id, delete_user_name)"
                + " VALUES (:remind_id, :patient_id, :visit_id, :visit_date, :visit_no, :remind_type, :start_date_time, :remind_date_time, :repeat_interval, :remind_depict, :remind_index, :remind_user_id, :remind_user_name, :delete_flag, :delete_user_id, :delete_user_name)")
                .SetParam("remind_id", clsRemind.lRemindID)
                .SetParam("patient_id", clsRemind.strPatientID)
                .SetParam("visit_id", clsRemind.nVisitID)
                .SetParam("visit_date", clsRemind.dtVisitDate)
                .SetParam("visit_no", clsRemind.nVisitNo)
                .SetParam("remind_type", clsRemind.eRemindType)
                .SetParam("start_date_time", clsRemind.dtStartDateTime)
                .SetParam("remind_date_time", clsRemind.dtRemindDateTime)
                .SetParam("repeat_interval", clsRemind.nRepeatInterval)
                .SetParam("remind_depict", clsRemind.strRemindDepict)
                .SetParam("remind_index", clsRemind.strRemindIndex)
                .SetParam("remind_user_id", clsRemind.strRemindUserID)
                .SetParam("remind_user_name", clsRemind.strRemindUserName)
                .SetParam("delete_flag", clsRemind.nDeleteFlag)
                .SetParam("delete_user_id", clsRemind.strDeleteUserID)
                .SetParam("delete_user_name", clsRemind.strDeleteUserName));
        }
    }
}
