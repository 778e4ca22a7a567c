using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IllpatientNurserecordPlanDAO：数据访问
    /// </summary>
    public partial class IllpatientNurserecordPlanDAO : DAOBase
    {
        public IllpatientNurserecordPlanDAO(ISession session) : base(session) { }
    }
}
