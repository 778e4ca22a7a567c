using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// TreatingResultDictDAO：数据访问
    /// </summary>
    public partial class TreatingResultDictDAO : DAOBase
    {
        public TreatingResultDictDAO(ISession session) : base(session) { }
    }
}
