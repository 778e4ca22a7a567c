using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagCorrDictDAO：数据访问
    /// </summary>
    public partial class DiagCorrDictDAO : DAOBase
    {
        public DiagCorrDictDAO(ISession session) : base(session) { }
    }
}
