using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// HealDictDAO：数据访问
    /// </summary>
    public partial class HealDictDAO : DAOBase
    {
        public HealDictDAO(ISession session) : base(session) { }
    }
}
