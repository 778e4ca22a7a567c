using NHibernate;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatMasterIndexDAO：数据访问
    /// </summary>
    public partial class PatMasterIndexDAO : DAOBase
    {
        public PatMasterIndexDAO(ISession session) : base(session) { }
    }
}
