using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabItemVsClassDAO：数据访问
    /// </summary>
    public partial class LabItemVsClassDAO : DAOBase
    {
        public LabItemVsClassDAO(ISession session) : base(session) { }
    }
}
