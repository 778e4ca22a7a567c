using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDSubmitRecordListDAO：数据访问
    /// </summary>
    public partial class IHDSubmitRecordListDAO : DAOBase
    {
        public IHDSubmitRecordListDAO(ISession session) : base(session) { }
    }
}
