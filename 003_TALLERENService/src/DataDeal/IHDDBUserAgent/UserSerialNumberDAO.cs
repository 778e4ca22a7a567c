using NHibernate;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserSerialNumberDAO：数据访问
    /// </summary>
    public partial class UserSerialNumberDAO : DAOBase
    {
        public UserSerialNumberDAO(ISession session) : base(session) { }
    }
}
