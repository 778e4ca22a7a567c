using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaTypeDictDAO：数据访问
    /// </summary>
    public partial class MediaTypeDictDAO : DAOBase
    {
        public MediaTypeDictDAO(ISession session) : base(session) { }
    }
}
