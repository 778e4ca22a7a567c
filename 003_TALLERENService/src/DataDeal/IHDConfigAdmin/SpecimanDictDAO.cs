using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// SpecimanDictDAO：数据访问
    /// </summary>
    public partial class SpecimanDictDAO : DAOBase
    {
        public SpecimanDictDAO(ISession session) : base(session) { }
    }
}
