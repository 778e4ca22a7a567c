using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// EcgPathDataDAO：数据访问
    /// </summary>
    public partial class EcgPathDataDAO : DAOBase
    {
        public EcgPathDataDAO(ISession session) : base(session) { }
    }
}
