using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ChargeTypeVsIdentityDAO：数据访问
    /// </summary>
    public partial class ChargeTypeVsIdentityDAO : DAOBase
    {
        public ChargeTypeVsIdentityDAO(ISession session) : base(session) { }
    }
}
