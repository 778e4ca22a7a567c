using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisDictDAO：数据访问
    /// </summary>
    public partial class DiagnosisDictDAO : DAOBase
    {
        public DiagnosisDictDAO(ISession session) : base(session) { }
    }
}
