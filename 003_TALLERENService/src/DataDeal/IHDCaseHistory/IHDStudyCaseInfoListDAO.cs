using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDStudyCaseInfoListDAO：数据访问
    /// </summary>
    public partial class IHDStudyCaseInfoListDAO : DAOBase
    {
        public IHDStudyCaseInfoListDAO(ISession session) : base(session) { }
    }
}
