using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class PatReminderRecDAO
    {
        /// <summary>
        /// 删除病人（就诊次给出时按就诊次）的提示记录
        /// </summary>
        public int DeleteReminderRec(string strPatientID, int? nVisitID)
        {
            ISQLQuery s = Sql("DELETE FROM pat_reminder_rec WHERE patient_id = :patient_id" + (nVisitID != null ? " AND visit_id = :visit_id" : "")).P("patient_id", strPatientID);
            if (nVisitID != null) s.P("visit_id", nVisitID);
            return Execute(s);
        }

        /// <summary>
        /// 插入一条提示记录
        /// </summary>
        public int InsertReminderRec(IHDReminderRec c)
        {
            return Execute(Sql("INSERT INTO pat_reminder_rec (patient_id, visit_id, item_no, reminder_date, context, operator, enter_date_time)"
                + " VALUES (:patient_id, :visit_id, :item_no, :reminder_date, :context, :operator, :enter_date_time)")
                .P("patient_id", c.strPatientID)
                .P("visit_id", c.nVisitID)
                .P("item_no", c.nItemNo)
                .P("reminder_date", c.dtReminderDate)
                .P("context", c.strContext)
                .P("operator", c.strOperator)
                .P("enter_date_time", c.dtEnterDateTime));
        }

        /// <summary>
        /// 查病人（就诊次给出时按就诊次）的提示记录
        /// </summary>
        public int SearchReminderRec(string strPatientID, int? nVisitID, ref IHDReminderRecList list)
        {
            ISQLQuery s = Sql("SELECT * FROM pat_reminder_rec WHERE patient_id = :patient_id" + (nVisitID != null ? " AND visit_id = :visit_id" : "") + " ORDER BY visit_id, item_no")
                .P("patient_id", strPatientID);
            if (nVisitID != null) s.P("visit_id", nVisitID);
            return Fill(list, s, r => ReadReminderRec(r));
        }

        internal static IHDReminderRec ReadReminderRec(IDictionary r)
        {
            IHDReminderRec c = new IHDReminderRec();
            c.strPatientID = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.nItemNo = N(r, "item_no");
            c.dtReminderDate = DT(r, "reminder_date");
            c.strContext = S(r, "context");
            c.strOperator = S(r, "operator");
            c.dtEnterDateTime = DT(r, "enter_date_time");
            return c;
        }
    }
}
