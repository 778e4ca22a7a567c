using NHibernate;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutPatMedrecDAO：数据访问
    /// </summary>
    public partial class OutPatMedrecDAO : DAOBase
    {
        public OutPatMedrecDAO(ISession session) : base(session) { }
    }
}
