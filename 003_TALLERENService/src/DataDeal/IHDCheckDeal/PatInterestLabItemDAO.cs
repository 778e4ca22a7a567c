using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// PatInterestLabItemDAO：数据访问
    /// </summary>
    public partial class PatInterestLabItemDAO : DAOBase
    {
        public PatInterestLabItemDAO(ISession session) : base(session) { }
    }
}
