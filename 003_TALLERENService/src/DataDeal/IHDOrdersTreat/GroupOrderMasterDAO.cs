using NHibernate;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// GroupOrderMasterDAO：数据访问
    /// </summary>
    public partial class GroupOrderMasterDAO : DAOBase
    {
        public GroupOrderMasterDAO(ISession session) : base(session) { }
    }
}
