using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// EcgExamDataDAO：数据访问
    /// </summary>
    public partial class EcgExamDataDAO : DAOBase
    {
        public EcgExamDataDAO(ISession session) : base(session) { }
    }
}
