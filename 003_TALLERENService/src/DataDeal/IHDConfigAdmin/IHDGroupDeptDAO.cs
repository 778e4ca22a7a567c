using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDGroupDeptDAO：数据访问
    /// </summary>
    public partial class IHDGroupDeptDAO : DAOBase
    {
        public IHDGroupDeptDAO(ISession session) : base(session) { }
    }
}
