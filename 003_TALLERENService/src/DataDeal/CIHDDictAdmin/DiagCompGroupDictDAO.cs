using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagCompGroupDictDAO：数据访问
    /// </summary>
    public partial class DiagCompGroupDictDAO : DAOBase
    {
        public DiagCompGroupDictDAO(ISession session) : base(session) { }
    }
}
