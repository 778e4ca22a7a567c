using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ClinicItemNameDictDAO：数据访问
    /// </summary>
    public partial class ClinicItemNameDictDAO : DAOBase
    {
        public ClinicItemNameDictDAO(ISession session) : base(session) { }
    }
}
