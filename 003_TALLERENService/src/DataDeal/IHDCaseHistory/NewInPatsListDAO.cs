using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// NewInPatsListDAO：数据访问
    /// </summary>
    public partial class NewInPatsListDAO : DAOBase
    {
        public NewInPatsListDAO(ISession session) : base(session) { }
    }
}
