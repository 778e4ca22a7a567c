using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NursingOrderDictDAO：数据访问
    /// </summary>
    public partial class NursingOrderDictDAO : DAOBase
    {
        public NursingOrderDictDAO(ISession session) : base(session) { }
    }
}
