using NHibernate;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// DoctorOrderDAO：数据访问
    /// </summary>
    public partial class DoctorOrderDAO : DAOBase
    {
        public DoctorOrderDAO(ISession session) : base(session) { }
    }
}
