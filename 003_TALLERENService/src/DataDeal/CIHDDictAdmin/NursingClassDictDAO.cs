using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NursingClassDictDAO：数据访问
    /// </summary>
    public partial class NursingClassDictDAO : DAOBase
    {
        public NursingClassDictDAO(ISession session) : base(session) { }
    }
}
