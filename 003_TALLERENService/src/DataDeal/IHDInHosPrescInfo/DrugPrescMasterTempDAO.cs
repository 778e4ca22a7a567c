using NHibernate;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DrugPrescMasterTempDAO：数据访问
    /// </summary>
    public partial class DrugPrescMasterTempDAO : DAOBase
    {
        public DrugPrescMasterTempDAO(ISession session) : base(session) { }
    }
}
