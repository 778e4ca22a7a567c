using NHibernate;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagComparingDAO：数据访问
    /// </summary>
    public partial class DiagComparingDAO : DAOBase
    {
        public DiagComparingDAO(ISession session) : base(session) { }
    }
}
