/*
 * Reads and writes the remind table. It deletes single rows by patient, visit and remind index,
 * inserts every column, updates rows partially by remind ID, and deletes with a WHERE clause that
 * grows with the filters given. New IDs come from remind_id_seq through NextVal. The insert does
 * not create an ID itself, so lRemindID must be set on the IHDRemind first, for example from
 * FetchNewRemindID. All SQL uses named parameters bound through Sql and SetParam.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// RemindDAO：数据访问
    /// </summary>
    public class RemindDAO : DAOBase
    {
        public RemindDAO(ISession session) : base(session) { }

        /// <summary>
        /// 删除病人就诊的某提醒（按提醒索引）
        /// </summary>
        public int DeleteRemind(IHDRemind clsRemind)
        {
            // All three keys must match, so only rows of that patient's visit with that index are
            // removed. More than one row goes if the index repeats within the visit.
            return Execute(Sql("DELETE FROM remind WHERE patient_id = :patient_id AND visit_id = :visit_id AND remind_index = :remind_index")
                .SetParam("patient_id", clsRemind.strPatientID).SetParam("visit_id", clsRemind.nVisitID).SetParam("remind_index", clsRemind.strRemindIndex));
        }

        /// <summary>
        /// 新的提醒ID（序列 remind_id_seq）
        /// </summary>
        public int FetchNewRemindID(ref long lRemindID)
        {
            // The sequence value is written to lRemindID, and 1 is returned as a fixed count.
            lRemindID = NextVal("remind_id_seq");
            return 1;
        }

        /// <summary>
        /// 插入一条提醒
        /// </summary>
        public int InsertRemind(IHDRemind clsRemind)
        {
            // Every one of the sixteen columns is bound from the object, the delete_* columns
            // included.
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

        /// <summary>
        /// 按提醒ID更新提醒，值为 null 的项保持原值
        /// </summary>
        public int UpdateRemind(IHDRemind clsRemind)
        {
            // COALESCE(:x, x) keeps the stored value when a parameter is null, so no column can be
            // cleared to NULL through this method. Patient, visit and remind_id itself are never
            // changed, and nothing is updated if the ID does not exist.
            return Execute(Sql("UPDATE remind SET remind_type = COALESCE(:remind_type, remind_type), start_date_time = COALESCE(:start_date_time, start_date_time),"
                + " remind_date_time = COALESCE(:remind_date_time, remind_date_time), repeat_interval = COALESCE(:repeat_interval, repeat_interval),"
                + " remind_depict = COALESCE(:remind_depict, remind_depict), remind_index = COALESCE(:remind_index, remind_index),"
                + " remind_user_id = COALESCE(:remind_user_id, remind_user_id), remind_user_name = COALESCE(:remind_user_name, remind_user_name),"
                + " delete_flag = COALESCE(:delete_flag, delete_flag), delete_user_id = COALESCE(:delete_user_id, delete_user_id),"
                + " delete_user_name = COALESCE(:delete_user_name, delete_user_name) WHERE remind_id = :remind_id")
                .SetParam("remind_id", clsRemind.lRemindID).SetParam("remind_type", clsRemind.eRemindType).SetParam("start_date_time", clsRemind.dtStartDateTime)
                .SetParam("remind_date_time", clsRemind.dtRemindDateTime).SetParam("repeat_interval", clsRemind.nRepeatInterval).SetParam("remind_depict", clsRemind.strRemindDepict)
                .SetParam("remind_index", clsRemind.strRemindIndex).SetParam("remind_user_id", clsRemind.strRemindUserID).SetParam("remind_user_name", clsRemind.strRemindUserName)
                .SetParam("delete_flag", clsRemind.nDeleteFlag).SetParam("delete_user_id", clsRemind.strDeleteUserID).SetParam("delete_user_name", clsRemind.strDeleteUserName));
        }

        /// <summary>
        /// 删除病人的提醒，给出的就诊、类别、索引、开始时间、提醒ID作为条件
        /// </summary>
        public int DeleteRemind(IHDDeleteRemind clsDeleteRemind)
        {
            // A null or empty list adds no condition. An empty visit list therefore widens the
            // delete to every visit of the patient rather than matching none.
            bool bVisit = clsDeleteRemind.nListVisitID != null && clsDeleteRemind.nListVisitID.Count > 0;
            bool bType = clsDeleteRemind.eListRemindType != null && clsDeleteRemind.eListRemindType.Count > 0;
            // Example: visits [1, 2] and index "A" give DELETE FROM remind WHERE patient_id =
            // :patient_id AND visit_id IN (:visit_ids) AND remind_index = :remind_index. With only
            // the patient given, every remind of that patient is deleted.
            StringBuilder sb = new StringBuilder("DELETE FROM remind WHERE patient_id = :patient_id");
            if (bVisit)
            {
                sb.Append(" AND visit_id IN (:visit_ids)");
            }
            if (bType)
            {
                sb.Append(" AND remind_type IN (:remind_types)");
            }
            if (clsDeleteRemind.strRemindIndex != null)
            {
                sb.Append(" AND remind_index = :remind_index");
            }
            if (clsDeleteRemind.dtStartDateTime != null)
            {
                sb.Append(" AND start_date_time = :start_date_time");
            }
            if (clsDeleteRemind.lRemindID != null)
            {
                sb.Append(" AND remind_id = :remind_id");
            }
            // Each binding sits under the same test that appended its placeholder. NHibernate
            // rejects a query with a named parameter left unbound, or with one bound that the SQL
            // does not contain.
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("patient_id", clsDeleteRemind.strPatientID);
            if (bVisit)
            {
                // SetParameterList expands the list into the IN clause, one value per element.
                clsQuery.SetParameterList("visit_ids", clsDeleteRemind.nListVisitID);
            }
            if (bType)
            {
                // Remind types are converted to their integer values before binding, so the IN
                // list compares against numbers.
                clsQuery.SetParameterList("remind_types", clsDeleteRemind.eListRemindType.Select(eValue => (int)eValue).ToList());
            }
            if (clsDeleteRemind.strRemindIndex != null)
            {
                clsQuery.SetParam("remind_index", clsDeleteRemind.strRemindIndex);
            }
            if (clsDeleteRemind.dtStartDateTime != null)
            {
                clsQuery.SetParam("start_date_time", clsDeleteRemind.dtStartDateTime);
            }
            if (clsDeleteRemind.lRemindID != null)
            {
                clsQuery.SetParam("remind_id", clsDeleteRemind.lRemindID);
            }
            return Execute(clsQuery);
        }
    }
}
