using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// VitalSignsRecDAO：数据访问
    /// </summary>
    public partial class VitalSignsRecDAO : DAOBase
    {
        public VitalSignsRecDAO(ISession session) : base(session) { }
    }
}
