using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// WoundGradeDictDAO：数据访问
    /// </summary>
    public partial class WoundGradeDictDAO : DAOBase
    {
        public WoundGradeDictDAO(ISession session) : base(session) { }
    }
}
