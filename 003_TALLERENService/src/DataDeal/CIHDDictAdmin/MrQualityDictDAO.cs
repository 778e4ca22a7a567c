using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MrQualityDictDAO：数据访问
    /// </summary>
    public partial class MrQualityDictDAO : DAOBase
    {
        public MrQualityDictDAO(ISession session) : base(session) { }
    }
}
