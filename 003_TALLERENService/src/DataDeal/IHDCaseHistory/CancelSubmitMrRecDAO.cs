using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// CancelSubmitMrRecDAO：数据访问
    /// </summary>
    public partial class CancelSubmitMrRecDAO : DAOBase
    {
        public CancelSubmitMrRecDAO(ISession session) : base(session) { }
    }
}
