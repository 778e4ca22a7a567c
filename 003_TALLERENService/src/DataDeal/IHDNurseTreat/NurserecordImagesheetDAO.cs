using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NurserecordImagesheetDAO：数据访问
    /// </summary>
    public partial class NurserecordImagesheetDAO : DAOBase
    {
        public NurserecordImagesheetDAO(ISession session) : base(session) { }
    }
}
