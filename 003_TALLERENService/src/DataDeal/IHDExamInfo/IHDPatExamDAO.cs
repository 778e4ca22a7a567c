using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDPatExamDAO：数据访问
    /// </summary>
    public partial class IHDPatExamDAO : DAOBase
    {
        public IHDPatExamDAO(ISession session) : base(session) { }
    }
}
