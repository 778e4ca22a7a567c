using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// SpecialNurserecordDAO：数据访问
    /// </summary>
    public partial class SpecialNurserecordDAO : DAOBase
    {
        public SpecialNurserecordDAO(ISession session) : base(session) { }
    }
}
