using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ReckItemClassDictDAO：数据访问
    /// </summary>
    public partial class ReckItemClassDictDAO : DAOBase
    {
        public ReckItemClassDictDAO(ISession session) : base(session) { }
    }
}
