using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IsolationIndicatorDictDAO：数据访问
    /// </summary>
    public partial class IsolationIndicatorDictDAO : DAOBase
    {
        public IsolationIndicatorDictDAO(ISession session) : base(session) { }
    }
}
