using NHibernate;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatAllergicRecDAO：数据访问
    /// </summary>
    public partial class PatAllergicRecDAO : DAOBase
    {
        public PatAllergicRecDAO(ISession session) : base(session) { }
    }
}
