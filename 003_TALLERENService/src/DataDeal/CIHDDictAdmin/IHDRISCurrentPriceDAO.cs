using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDRISCurrentPriceDAO：数据访问
    /// </summary>
    public partial class IHDRISCurrentPriceDAO : DAOBase
    {
        public IHDRISCurrentPriceDAO(ISession session) : base(session) { }
    }
}
