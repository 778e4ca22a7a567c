using NHibernate;

namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// IHDStaffListDAO：数据访问
    /// </summary>
    public partial class IHDStaffListDAO : DAOBase
    {
        public IHDStaffListDAO(ISession session) : base(session) { }
    }
}
