using NHibernate;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// IHDPatDiagnosisListDAO：数据访问
    /// </summary>
    public partial class IHDPatDiagnosisListDAO : DAOBase
    {
        public IHDPatDiagnosisListDAO(ISession session) : base(session) { }
    }
}
