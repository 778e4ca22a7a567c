using NHibernate;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatientImageDAO：数据访问
    /// </summary>
    public partial class PatientImageDAO : DAOBase
    {
        public PatientImageDAO(ISession session) : base(session) { }
    }
}
