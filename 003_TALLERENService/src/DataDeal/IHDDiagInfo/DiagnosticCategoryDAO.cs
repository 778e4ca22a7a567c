using NHibernate;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagnosticCategoryDAO：数据访问
    /// </summary>
    public partial class DiagnosticCategoryDAO : DAOBase
    {
        public DiagnosticCategoryDAO(ISession session) : base(session) { }
    }
}
