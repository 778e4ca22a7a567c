using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// OtherExamClassDictDAO：数据访问
    /// </summary>
    public partial class OtherExamClassDictDAO : DAOBase
    {
        public OtherExamClassDictDAO(ISession session) : base(session) { }
    }
}
