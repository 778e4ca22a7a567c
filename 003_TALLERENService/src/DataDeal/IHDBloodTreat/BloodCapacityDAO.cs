using NHibernate;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodCapacityDAO：数据访问
    /// </summary>
    public partial class BloodCapacityDAO : DAOBase
    {
        public BloodCapacityDAO(ISession session) : base(session) { }
    }
}
