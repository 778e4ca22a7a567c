using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IdentityDictDAO：数据访问
    /// </summary>
    public partial class IdentityDictDAO : DAOBase
    {
        public IdentityDictDAO(ISession session) : base(session) { }
    }
}
