using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDPatExamAppointListDAO：数据访问
    /// </summary>
    public partial class IHDPatExamAppointListDAO : DAOBase
    {
        public IHDPatExamAppointListDAO(ISession session) : base(session) { }
    }
}
