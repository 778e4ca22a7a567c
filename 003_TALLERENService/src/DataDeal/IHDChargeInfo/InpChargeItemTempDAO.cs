using NHibernate;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// InpChargeItemTempDAO：数据访问
    /// </summary>
    public partial class InpChargeItemTempDAO : DAOBase
    {
        public InpChargeItemTempDAO(ISession session) : base(session) { }
    }
}
