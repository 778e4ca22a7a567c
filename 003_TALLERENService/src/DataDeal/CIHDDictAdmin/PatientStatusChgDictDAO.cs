using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusChgDictDAO：数据访问
    /// </summary>
    public partial class PatientStatusChgDictDAO : DAOBase
    {
        public PatientStatusChgDictDAO(ISession session) : base(session) { }
    }
}
