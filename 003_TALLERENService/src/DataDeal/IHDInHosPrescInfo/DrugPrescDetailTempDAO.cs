using NHibernate;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DrugPrescDetailTempDAO：数据访问
    /// </summary>
    public partial class DrugPrescDetailTempDAO : DAOBase
    {
        public DrugPrescDetailTempDAO(ISession session) : base(session) { }
    }
}
