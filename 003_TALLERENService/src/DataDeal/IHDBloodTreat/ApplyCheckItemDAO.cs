using NHibernate;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// ApplyCheckItemDAO：数据访问
    /// </summary>
    public partial class ApplyCheckItemDAO : DAOBase
    {
        public ApplyCheckItemDAO(ISession session) : base(session) { }
    }
}
