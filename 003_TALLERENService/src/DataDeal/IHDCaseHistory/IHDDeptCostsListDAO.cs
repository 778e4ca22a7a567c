using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDDeptCostsListDAO：数据访问
    /// </summary>
    public partial class IHDDeptCostsListDAO : DAOBase
    {
        public IHDDeptCostsListDAO(ISession session) : base(session) { }
    }
}
