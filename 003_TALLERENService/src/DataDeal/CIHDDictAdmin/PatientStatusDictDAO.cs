using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusDictDAO：数据访问
    /// </summary>
    public partial class PatientStatusDictDAO : DAOBase
    {
        public PatientStatusDictDAO(ISession session) : base(session) { }
    }
}
