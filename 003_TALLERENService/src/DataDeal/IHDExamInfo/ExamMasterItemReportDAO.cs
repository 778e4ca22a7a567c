/*
 * Draws the next value of the exam_master_items_serial_no_seq database sequence and hands it back
 * through a ref argument.
 */
using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterItemReportDAO：数据访问
    /// </summary>
    public class ExamMasterItemReportDAO : DAOBase
    {
        public ExamMasterItemReportDAO(ISession session) : base(session) { }

        /// <summary>
        /// 从序列取新的检查项目序列号
        /// </summary>
        public int FetchNewSerialNo(ref long lSerialNo)
        {
            lSerialNo = NextVal("exam_master_items_serial_no_seq");
            // Returns 1 whatever value the sequence gave.
            return 1;
        }
    }
}
