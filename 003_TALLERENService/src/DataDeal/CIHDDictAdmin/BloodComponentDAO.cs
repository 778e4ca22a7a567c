using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BloodComponentDAO：数据访问
    /// </summary>
    public partial class BloodComponentDAO : DAOBase
    {
        public BloodComponentDAO(ISession session) : base(session) { }
    }
}
