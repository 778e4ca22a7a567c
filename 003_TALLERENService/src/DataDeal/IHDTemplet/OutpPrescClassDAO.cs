using NHibernate;

namespace DataDeal.IHDTemplet
{
    /// <summary>
    /// OutpPrescClassDAO：数据访问
    /// </summary>
    public partial class OutpPrescClassDAO : DAOBase
    {
        public OutpPrescClassDAO(ISession session) : base(session) { }
    }
}
