using NHibernate;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DoctDrugPrescMasterDAO：数据访问
    /// </summary>
    public partial class DoctDrugPrescMasterDAO : DAOBase
    {
        public DoctDrugPrescMasterDAO(ISession session) : base(session) { }
    }
}
