/*
 * Fetches the application help text, that is the reminder and the relevant lab tests, for an exam
 * class, optionally narrowed by sub-class.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamApplyAssistDAO：数据访问
    /// </summary>
    public class ExamApplyAssistDAO : DAOBase
    {
        public ExamApplyAssistDAO(ISession session) : base(session) { }

        /// <summary>
        /// 检查类别、子类别的申请辅助信息（子类别未填不作条件），取序号最小的一条
        /// </summary>
        public int GetExamApplyAssist(IHDExamApplyAssistQry clsQry, ref IHDExamApplyAssist clsExamApplyAssist)
        {
            // The sub-class condition and its binding are both gated on a non-null sub-class, so a
            // null sub-class matches every row of the class.
            NHibernate.ISQLQuery clsQuery = Sql("SELECT * FROM exam_apply_assist WHERE exam_class = :exam_class"
                + (clsQry.strExamSubClass != null ? " AND exam_sub_class = :exam_sub_class" : "") + " ORDER BY serial_no").SetParam("exam_class", clsQry.strExamClass);
            if (clsQry.strExamSubClass != null)
            {
                clsQuery.SetParam("exam_sub_class", clsQry.strExamSubClass);
            }
            IList<IDictionary> listRow = Select(clsQuery);
            // Only the row with the lowest serial number is copied, into the caller's object if
            // one was passed or into a new one. With no match, the reference is left as given,
            // possibly null. The return value is the number of matching rows, so three matching
            // rows return 3 even though only one is copied.
            if (listRow.Count > 0)
            {
                IDictionary clsRow = listRow[0];
                clsExamApplyAssist = clsExamApplyAssist ?? new IHDExamApplyAssist();
                clsExamApplyAssist.lSerialNo = ReadLong(clsRow, "serial_no");
                clsExamApplyAssist.strExamClass = ReadString(clsRow, "exam_class");
                clsExamApplyAssist.strExamSubClass = ReadString(clsRow, "exam_sub_class");
                clsExamApplyAssist.strExamRemind = ReadString(clsRow, "exam_remind");
                clsExamApplyAssist.strRelevantLabTest = ReadString(clsRow, "relevant_lab_test");
            }
            return listRow.Count;
        }
    }
}
