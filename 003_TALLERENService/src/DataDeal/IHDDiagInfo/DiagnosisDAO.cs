using NHibernate;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagnosisDAO：数据访问
    /// </summary>
    public partial class DiagnosisDAO : DAOBase
    {
        public DiagnosisDAO(ISession session) : base(session) { }
    }
}
