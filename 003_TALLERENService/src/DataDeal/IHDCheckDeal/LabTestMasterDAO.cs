using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestMasterDAO：数据访问
    /// </summary>
    public partial class LabTestMasterDAO : DAOBase
    {
        public LabTestMasterDAO(ISession session) : base(session) { }
    }
}
