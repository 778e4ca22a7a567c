using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CriticalNurserecordSheetDAO：数据访问
    /// </summary>
    public partial class CriticalNurserecordSheetDAO : DAOBase
    {
        public CriticalNurserecordSheetDAO(ISession session) : base(session) { }
    }
}
