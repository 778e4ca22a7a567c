using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedTypeDictDAO：数据访问
    /// </summary>
    public partial class BedTypeDictDAO : DAOBase
    {
        public BedTypeDictDAO(ISession session) : base(session) { }
    }
}
