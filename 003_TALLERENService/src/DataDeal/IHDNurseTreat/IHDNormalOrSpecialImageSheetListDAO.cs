using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNormalOrSpecialImageSheetListDAO：数据访问
    /// </summary>
    public partial class IHDNormalOrSpecialImageSheetListDAO : DAOBase
    {
        public IHDNormalOrSpecialImageSheetListDAO(ISession session) : base(session) { }
    }
}
