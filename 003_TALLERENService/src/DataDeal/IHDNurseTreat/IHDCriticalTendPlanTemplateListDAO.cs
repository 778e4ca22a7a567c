using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDCriticalTendPlanTemplateListDAO：数据访问
    /// </summary>
    public partial class IHDCriticalTendPlanTemplateListDAO : DAOBase
    {
        public IHDCriticalTendPlanTemplateListDAO(ISession session) : base(session) { }
    }
}
