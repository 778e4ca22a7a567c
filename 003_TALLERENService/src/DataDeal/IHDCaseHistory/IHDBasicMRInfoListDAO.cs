using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDBasicMRInfoListDAO：数据访问
    /// </summary>
    public partial class IHDBasicMRInfoListDAO : DAOBase
    {
        public IHDBasicMRInfoListDAO(ISession session) : base(session) { }
    }
}
