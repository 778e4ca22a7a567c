using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedClassDictDAO：数据访问
    /// </summary>
    public partial class BedClassDictDAO : DAOBase
    {
        public BedClassDictDAO(ISession session) : base(session) { }
    }
}
