using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDListICDDAO：数据访问
    /// </summary>
    public partial class IHDListICDDAO : DAOBase
    {
        public IHDListICDDAO(ISession session) : base(session) { }
    }
}
