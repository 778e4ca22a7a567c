using NHibernate;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// HospitalIndexDAO：数据访问
    /// </summary>
    public partial class HospitalIndexDAO : DAOBase
    {
        public HospitalIndexDAO(ISession session) : base(session) { }
    }
}
