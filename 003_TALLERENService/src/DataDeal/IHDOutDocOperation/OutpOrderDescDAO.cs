using NHibernate;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpOrderDescDAO：数据访问
    /// </summary>
    public partial class OutpOrderDescDAO : DAOBase
    {
        public OutpOrderDescDAO(ISession session) : base(session) { }
    }
}
