using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// DiagnosisInterestLabItemDAO：数据访问
    /// </summary>
    public partial class DiagnosisInterestLabItemDAO : DAOBase
    {
        public DiagnosisInterestLabItemDAO(ISession session) : base(session) { }
    }
}
