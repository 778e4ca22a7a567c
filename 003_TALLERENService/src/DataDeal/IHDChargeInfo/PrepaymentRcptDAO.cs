using NHibernate;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// PrepaymentRcptDAO：数据访问
    /// </summary>
    public partial class PrepaymentRcptDAO : DAOBase
    {
        public PrepaymentRcptDAO(ISession session) : base(session) { }
    }
}
