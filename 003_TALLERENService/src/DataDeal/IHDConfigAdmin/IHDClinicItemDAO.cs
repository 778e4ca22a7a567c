using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicItemDAO：数据访问
    /// </summary>
    public partial class IHDClinicItemDAO : DAOBase
    {
        public IHDClinicItemDAO(ISession session) : base(session) { }
    }
}
