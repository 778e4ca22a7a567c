/*
 * Requires both the notice class and the notice type before PrintNoticeDAO looks up the text, and
 * returns the DAO's row count.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PrintNoticeRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PrintNoticeRules : RulesBase<PrintNoticeDAO, PrintNoticeValidate>
    {
        public PrintNoticeRules(PrintNoticeDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 某类别某种类的打印提示文字，类别与种类必填
        /// </summary>
        public int GetPrintNotice(string strNoticeClass, string strNoticeType, ref string strNoticeText)
        {
            m_clsValidate.CheckRequired(strNoticeClass, "strNoticeClass");
            m_clsValidate.CheckRequired(strNoticeType, "strNoticeType");
            // strNoticeText is passed by ref, so it stays as the caller set it when the DAO finds
            // no row.
            return m_clsDAO.GetPrintNotice(strNoticeClass, strNoticeType, ref strNoticeText);
        }
    }
}
