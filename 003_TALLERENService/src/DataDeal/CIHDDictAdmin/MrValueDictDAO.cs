using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MrValueDictDAO：数据访问
    /// </summary>
    public partial class MrValueDictDAO : DAOBase
    {
        public MrValueDictDAO(ISession session) : base(session) { }
    }
}
