using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BloodTypeDictDAO：数据访问
    /// </summary>
    public partial class BloodTypeDictDAO : DAOBase
    {
        public BloodTypeDictDAO(ISession session) : base(session) { }
    }
}
