using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDDeptInfoDAO：数据访问
    /// </summary>
    public partial class IHDDeptInfoDAO : DAOBase
    {
        public IHDDeptInfoDAO(ISession session) : base(session) { }
    }
}
