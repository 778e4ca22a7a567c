using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NormalNurserecordSheetDAO：数据访问
    /// </summary>
    public partial class NormalNurserecordSheetDAO : DAOBase
    {
        public NormalNurserecordSheetDAO(ISession session) : base(session) { }
    }
}
