using NHibernate;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpToRegisterDAO：数据访问
    /// </summary>
    public partial class OutpToRegisterDAO : DAOBase
    {
        public OutpToRegisterDAO(ISession session) : base(session) { }
    }
}
