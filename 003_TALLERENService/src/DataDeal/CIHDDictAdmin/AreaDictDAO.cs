using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AreaDictDAO：数据访问
    /// </summary>
    public partial class AreaDictDAO : DAOBase
    {
        public AreaDictDAO(ISession session) : base(session) { }
    }
}
