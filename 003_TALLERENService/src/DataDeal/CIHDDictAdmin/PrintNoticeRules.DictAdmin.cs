using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class PrintNoticeRules
    {
        /// <summary>
        /// 某类别某种类的打印提示文字，类别与种类必填
        /// </summary>
        public int GetPrintNotice(string strNoticeClass, string strNoticeType, ref string strNoticeText)
        {
            m_clsValidate.CheckRequired(strNoticeClass, "strNoticeClass");
            m_clsValidate.CheckRequired(strNoticeType, "strNoticeType");
            return m_clsDAO.GetPrintNotice(strNoticeClass, strNoticeType, ref strNoticeText);
        }
    }
}
