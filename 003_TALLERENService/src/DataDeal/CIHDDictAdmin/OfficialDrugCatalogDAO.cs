using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OfficialDrugCatalogDAO：数据访问
    /// </summary>
    public partial class OfficialDrugCatalogDAO : DAOBase
    {
        public OfficialDrugCatalogDAO(ISession session) : base(session) { }
    }
}
