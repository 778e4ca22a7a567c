using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NurseRecordTemplateDAO：数据访问
    /// </summary>
    public partial class NurseRecordTemplateDAO : DAOBase
    {
        public NurseRecordTemplateDAO(ISession session) : base(session) { }
    }
}
