using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// SexDictDAO：数据访问
    /// </summary>
    public partial class SexDictDAO : DAOBase
    {
        public SexDictDAO(ISession session) : base(session) { }
    }
}
