using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InsurCodeDictDAO：数据访问
    /// </summary>
    public partial class InsurCodeDictDAO : DAOBase
    {
        public InsurCodeDictDAO(ISession session) : base(session) { }
    }
}
