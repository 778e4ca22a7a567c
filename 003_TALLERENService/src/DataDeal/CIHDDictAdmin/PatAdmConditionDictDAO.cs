using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatAdmConditionDictDAO：数据访问
    /// </summary>
    public partial class PatAdmConditionDictDAO : DAOBase
    {
        public PatAdmConditionDictDAO(ISession session) : base(session) { }
    }
}
