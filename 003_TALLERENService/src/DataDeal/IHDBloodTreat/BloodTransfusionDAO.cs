using NHibernate;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodTransfusionDAO：数据访问
    /// </summary>
    public partial class BloodTransfusionDAO : DAOBase
    {
        public BloodTransfusionDAO(ISession session) : base(session) { }
    }
}
