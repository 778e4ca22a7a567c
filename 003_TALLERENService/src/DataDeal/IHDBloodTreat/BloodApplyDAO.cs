using NHibernate;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodApplyDAO：数据访问
    /// </summary>
    public partial class BloodApplyDAO : DAOBase
    {
        public BloodApplyDAO(ISession session) : base(session) { }
    }
}
