using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// StudyMRListDAO：数据访问
    /// </summary>
    public partial class StudyMRListDAO : DAOBase
    {
        public StudyMRListDAO(ISession session) : base(session) { }
    }
}
