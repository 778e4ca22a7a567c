using NHibernate;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// DocOrderPatInfoDAO：数据访问
    /// </summary>
    public partial class DocOrderPatInfoDAO : DAOBase
    {
        public DocOrderPatInfoDAO(ISession session) : base(session) { }
    }
}
