using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PrintNoticeDAO：数据访问
    /// </summary>
    public partial class PrintNoticeDAO : DAOBase
    {
        public PrintNoticeDAO(ISession session) : base(session) { }
    }
}
