using NHibernate;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InpPrescDAO：数据访问
    /// </summary>
    public partial class InpPrescDAO : DAOBase
    {
        public InpPrescDAO(ISession session) : base(session) { }
    }
}
