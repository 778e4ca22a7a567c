using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// DeptDictDAO：数据访问
    /// </summary>
    public partial class DeptDictDAO : DAOBase
    {
        public DeptDictDAO(ISession session) : base(session) { }
    }
}
