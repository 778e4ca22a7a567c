/*
 * Looks up the notice text for one notice_class and notice_type pair in print_notice and reports
 * how many rows matched.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PrintNoticeDAO：数据访问
    /// </summary>
    public class PrintNoticeDAO : DAOBase
    {
        public PrintNoticeDAO(ISession session) : base(session) { }

        /// <summary>
        /// 某类别某种类的打印提示文字，类别与种类必填
        /// </summary>
        public int GetPrintNotice(string strNoticeClass, string strNoticeType, ref string strNoticeText)
        {
            IList<IDictionary> list = Select(Sql("SELECT notice_text FROM print_notice WHERE notice_class = :class AND notice_type = :type").SetParam("class", strNoticeClass).SetParam("type", strNoticeType));
            // With no matching row, strNoticeText keeps whatever the caller passed in.
            if (list.Count > 0)
            {
                // Only the first row is used, and the query has no ORDER BY, so with several
                // matches the query does not fix which row comes first.
                strNoticeText = ReadString(list[0], "notice_text");
            }
            // 0 means no notice was found; a count above 1 means several rows matched but only one
            // text was taken.
            return list.Count;
        }
    }
}
