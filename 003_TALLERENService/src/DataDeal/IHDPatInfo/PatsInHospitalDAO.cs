using NHibernate;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatsInHospitalDAO：数据访问
    /// </summary>
    public partial class PatsInHospitalDAO : DAOBase
    {
        public PatsInHospitalDAO(ISession session) : base(session) { }
    }
}
