using NHibernate;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DoctDrugPrescDetailDAO：数据访问
    /// </summary>
    public partial class DoctDrugPrescDetailDAO : DAOBase
    {
        public DoctDrugPrescDetailDAO(ISession session) : base(session) { }
    }
}
