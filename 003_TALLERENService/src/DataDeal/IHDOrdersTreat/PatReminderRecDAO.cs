using NHibernate;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// PatReminderRecDAO：数据访问
    /// </summary>
    public partial class PatReminderRecDAO : DAOBase
    {
        public PatReminderRecDAO(ISession session) : base(session) { }
    }
}
