using NHibernate;

namespace DataDeal.IHDSystemInfo
{
    /// <summary>
    /// SystemPolicyDAO：数据访问
    /// </summary>
    public partial class SystemPolicyDAO : DAOBase
    {
        public SystemPolicyDAO(ISession session) : base(session) { }
    }
}
