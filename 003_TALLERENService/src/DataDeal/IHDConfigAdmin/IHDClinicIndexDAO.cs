using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicIndexDAO：数据访问
    /// </summary>
    public partial class IHDClinicIndexDAO : DAOBase
    {
        public IHDClinicIndexDAO(ISession session) : base(session) { }
    }
}
