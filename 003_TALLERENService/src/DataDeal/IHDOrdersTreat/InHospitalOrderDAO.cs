using NHibernate;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InHospitalOrderDAO：数据访问
    /// </summary>
    public partial class InHospitalOrderDAO : DAOBase
    {
        public InHospitalOrderDAO(ISession session) : base(session) { }
    }
}
