using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// OuterCodingConfigDAO：数据访问
    /// </summary>
    public partial class OuterCodingConfigDAO : DAOBase
    {
        public OuterCodingConfigDAO(ISession session) : base(session) { }
    }
}
