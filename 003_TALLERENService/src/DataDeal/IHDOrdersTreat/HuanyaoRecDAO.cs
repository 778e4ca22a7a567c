using NHibernate;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// HuanyaoRecDAO：数据访问
    /// </summary>
    public partial class HuanyaoRecDAO : DAOBase
    {
        public HuanyaoRecDAO(ISession session) : base(session) { }
    }
}
