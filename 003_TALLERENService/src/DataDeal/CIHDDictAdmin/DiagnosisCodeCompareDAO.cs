using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisCodeCompareDAO：数据访问
    /// </summary>
    public partial class DiagnosisCodeCompareDAO : DAOBase
    {
        public DiagnosisCodeCompareDAO(ISession session) : base(session) { }
    }
}
