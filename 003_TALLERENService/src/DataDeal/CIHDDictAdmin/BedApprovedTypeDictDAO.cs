using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedApprovedTypeDictDAO：数据访问
    /// </summary>
    public partial class BedApprovedTypeDictDAO : DAOBase
    {
        public BedApprovedTypeDictDAO(ISession session) : base(session) { }
    }
}
