using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestDAO：数据访问
    /// </summary>
    public partial class LabTestDAO : DAOBase
    {
        public LabTestDAO(ISession session) : base(session) { }
    }
}
