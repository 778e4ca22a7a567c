using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNormalNurseRecordDAO：数据访问
    /// </summary>
    public partial class IHDNormalNurseRecordDAO : DAOBase
    {
        public IHDNormalNurseRecordDAO(ISession session) : base(session) { }
    }
}
