using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AdministrationDictDAO：数据访问
    /// </summary>
    public partial class AdministrationDictDAO : DAOBase
    {
        public AdministrationDictDAO(ISession session) : base(session) { }
    }
}
