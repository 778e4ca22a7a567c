using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDDictConfigDAO：数据访问
    /// </summary>
    public partial class IHDDictConfigDAO : DAOBase
    {
        public IHDDictConfigDAO(ISession session) : base(session) { }
    }
}
