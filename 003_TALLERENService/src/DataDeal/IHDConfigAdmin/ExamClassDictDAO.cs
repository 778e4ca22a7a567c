using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamClassDictDAO：数据访问
    /// </summary>
    public partial class ExamClassDictDAO : DAOBase
    {
        public ExamClassDictDAO(ISession session) : base(session) { }
    }
}
