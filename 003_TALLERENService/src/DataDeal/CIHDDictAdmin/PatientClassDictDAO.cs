using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientClassDictDAO：数据访问
    /// </summary>
    public partial class PatientClassDictDAO : DAOBase
    {
        public PatientClassDictDAO(ISession session) : base(session) { }
    }
}
