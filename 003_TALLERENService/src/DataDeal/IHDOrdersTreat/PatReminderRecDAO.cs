/*
 * Reads and writes one patient's rows in pat_reminder_rec through NHibernate native SQL, built
 * with the DAOBase helpers Sql, Execute and Fill. Delete and search share one pattern: the visit
 * filter is added to the SQL text, and its parameter bound, only when nVisitID has a value.
 * ReadReminderRec turns a result row into an IHDReminderRec for the search.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// PatReminderRecDAO：数据访问
    /// </summary>
    public class PatReminderRecDAO : DAOBase
    {
        public PatReminderRecDAO(ISession session) : base(session) { }

        /// <summary>
        /// 删除病人（就诊次给出时按就诊次）的提示记录
        /// </summary>
        public int DeleteReminderRec(string strPatientID, int? nVisitID)
        {
            // The visit clause is appended only when nVisitID has a value, and the same test
            // guards the binding below, so the text and the bound parameters stay matched. For
            // example, null deletes the patient's records for every visit, while 2 deletes only
            // visit 2's.
            ISQLQuery clsQuery = Sql("DELETE FROM pat_reminder_rec WHERE patient_id = :patient_id" + (nVisitID != null ? " AND visit_id = :visit_id" : "")).SetParam("patient_id", strPatientID);
            if (nVisitID != null)
            {
                clsQuery.SetParam("visit_id", nVisitID);
            }
            return Execute(clsQuery);
        }

        /// <summary>
        /// 插入一条提示记录
        /// </summary>
        public int InsertReminderRec(IHDReminderRec clsReminderRec)
        {
            // Binds all seven columns from the record as given. No checks happen here;
            // PatReminderRecRules.Save makes them before calling this.
            return Execute(Sql("INSERT INTO pat_reminder_rec (patient_id, visit_id, item_no, reminder_date, context, operator, enter_date_time)"
                + " VALUES (:patient_id, :visit_id, :item_no, :reminder_date, :context, :operator, :enter_date_time)")
                .SetParam("patient_id", clsReminderRec.strPatientID)
                .SetParam("visit_id", clsReminderRec.nVisitID)
                .SetParam("item_no", clsReminderRec.nItemNo)
                .SetParam("reminder_date", clsReminderRec.dtReminderDate)
                .SetParam("context", clsReminderRec.strContext)
                .SetParam("operator", clsReminderRec.strOperator)
                .SetParam("enter_date_time", clsReminderRec.dtEnterDateTime));
        }

        /// <summary>
        /// 查病人（就诊次给出时按就诊次）的提示记录
        /// </summary>
        public int SearchReminderRec(string strPatientID, int? nVisitID, ref IHDReminderRecList list)
        {
            // Uses the same optional visit filter as the delete. Rows come back sorted by visit
            // and then by item number, and ReadReminderRec maps each one into the list.
            ISQLQuery clsQuery = Sql("SELECT * FROM pat_reminder_rec WHERE patient_id = :patient_id" + (nVisitID != null ? " AND visit_id = :visit_id" : "") + " ORDER BY visit_id, item_no")
                .SetParam("patient_id", strPatientID);
            if (nVisitID != null)
            {
                clsQuery.SetParam("visit_id", nVisitID);
            }
            return Fill(list, clsQuery, clsRow => ReadReminderRec(clsRow));
        }

        /// <summary>
        /// Maps one result row to a record, reading the same seven columns that the insert writes.
        /// </summary>
        internal static IHDReminderRec ReadReminderRec(IDictionary clsRow)
        {
            IHDReminderRec clsReminderRec = new IHDReminderRec();
            clsReminderRec.strPatientID = ReadString(clsRow, "patient_id");
            clsReminderRec.nVisitID = ReadInt(clsRow, "visit_id");
            clsReminderRec.nItemNo = ReadInt(clsRow, "item_no");
            clsReminderRec.dtReminderDate = ReadDateTime(clsRow, "reminder_date");
            clsReminderRec.strContext = ReadString(clsRow, "context");
            clsReminderRec.strOperator = ReadString(clsRow, "operator");
            clsReminderRec.dtEnterDateTime = ReadDateTime(clsRow, "enter_date_time");
            return clsReminderRec;
        }
    }
}
