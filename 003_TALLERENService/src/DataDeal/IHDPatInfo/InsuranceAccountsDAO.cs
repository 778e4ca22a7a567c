using NHibernate;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// InsuranceAccountsDAO：数据访问
    /// </summary>
    public partial class InsuranceAccountsDAO : DAOBase
    {
        public InsuranceAccountsDAO(ISession session) : base(session) { }
    }
}
