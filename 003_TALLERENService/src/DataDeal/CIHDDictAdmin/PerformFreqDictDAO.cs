using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PerformFreqDictDAO：数据访问
    /// </summary>
    public partial class PerformFreqDictDAO : DAOBase
    {
        public PerformFreqDictDAO(ISession session) : base(session) { }
    }
}
