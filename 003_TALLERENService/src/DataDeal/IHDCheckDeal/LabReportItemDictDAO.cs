using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabReportItemDictDAO：数据访问
    /// </summary>
    public partial class LabReportItemDictDAO : DAOBase
    {
        public LabReportItemDictDAO(ISession session) : base(session) { }
    }
}
