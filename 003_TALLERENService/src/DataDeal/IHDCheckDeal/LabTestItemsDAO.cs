using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestItemsDAO：数据访问
    /// </summary>
    public partial class LabTestItemsDAO : DAOBase
    {
        public LabTestItemsDAO(ISession session) : base(session) { }
    }
}
