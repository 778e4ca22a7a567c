using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// LabSheetMasterDAO：数据访问
    /// </summary>
    public partial class LabSheetMasterDAO : DAOBase
    {
        public LabSheetMasterDAO(ISession session) : base(session) { }
    }
}
