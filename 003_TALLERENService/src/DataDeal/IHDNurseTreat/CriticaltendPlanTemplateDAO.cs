using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CriticaltendPlanTemplateDAO：数据访问
    /// </summary>
    public partial class CriticaltendPlanTemplateDAO : DAOBase
    {
        public CriticaltendPlanTemplateDAO(ISession session) : base(session) { }
    }
}
