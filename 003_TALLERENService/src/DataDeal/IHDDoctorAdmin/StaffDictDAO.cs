using NHibernate;

namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffDictDAO：数据访问
    /// </summary>
    public partial class StaffDictDAO : DAOBase
    {
        public StaffDictDAO(ISession session) : base(session) { }
    }
}
