using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabSheetItemsDAO：数据访问
    /// </summary>
    public partial class LabSheetItemsDAO : DAOBase
    {
        public LabSheetItemsDAO(ISession session) : base(session) { }
    }
}
