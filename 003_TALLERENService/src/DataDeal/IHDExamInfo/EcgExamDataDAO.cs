/*
 * Works as a queue over ecg_exam_data. GetEcgExamData hands out the smallest exam number still at
 * status 0, and UpdateEcgExamData must then move that exam to another status. Otherwise the next
 * call returns the same exam again.
 */
using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// EcgExamDataDAO：数据访问
    /// </summary>
    public class EcgExamDataDAO : DAOBase
    {
        public EcgExamDataDAO(ISession session) : base(session) { }

        /// <summary>
        /// 待处理（状态 0）的心电图检查中检查号最小的一个
        /// </summary>
        public int GetEcgExamData(ref string strExamNo)
        {
            // MIN over no rows gives one null value rather than no row, so both null and DBNull
            // mean nothing is pending. In that case strExamNo is left as it was and 0 is returned.
            object objValue = Scalar(Sql("SELECT MIN(exam_no) FROM ecg_exam_data WHERE status = 0"));
            if (objValue == null || objValue is System.DBNull)
            {
                return 0;
            }
            strExamNo = objValue.ToString();
            return 1;
        }

        /// <summary>
        /// 改心电图检查的处理状态
        /// </summary>
        public int UpdateEcgExamData(string strExamNo, int nStatus)
        {
            return Execute(Sql("UPDATE ecg_exam_data SET status = :status WHERE exam_no = :exam_no").SetParam("status", nStatus).SetParam("exam_no", strExamNo));
        }
    }
}
