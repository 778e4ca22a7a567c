using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamSubclassDictDAO：数据访问
    /// </summary>
    public partial class ExamSubclassDictDAO : DAOBase
    {
        public ExamSubclassDictDAO(ISession session) : base(session) { }
    }
}
