using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ChargeTypeDictDAO：数据访问
    /// </summary>
    public partial class ChargeTypeDictDAO : DAOBase
    {
        public ChargeTypeDictDAO(ISession session) : base(session) { }
    }
}
