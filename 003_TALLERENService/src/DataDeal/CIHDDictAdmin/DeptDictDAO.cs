using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DeptDictDAO：数据访问
    /// </summary>
    public partial class DeptDictDAO : DAOBase
    {
        public DeptDictDAO(ISession session) : base(session) { }
    }
}
