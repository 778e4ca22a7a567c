using NHibernate;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// InpBillDetailDAO：数据访问
    /// </summary>
    public partial class InpBillDetailDAO : DAOBase
    {
        public InpBillDetailDAO(ISession session) : base(session) { }
    }
}
