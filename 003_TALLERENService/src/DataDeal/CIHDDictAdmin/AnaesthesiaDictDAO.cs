using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AnaesthesiaDictDAO：数据访问
    /// </summary>
    public partial class AnaesthesiaDictDAO : DAOBase
    {
        public AnaesthesiaDictDAO(ISession session) : base(session) { }
    }
}
