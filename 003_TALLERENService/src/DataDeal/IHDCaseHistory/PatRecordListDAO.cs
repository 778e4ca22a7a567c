using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatRecordListDAO：数据访问
    /// </summary>
    public partial class PatRecordListDAO : DAOBase
    {
        public PatRecordListDAO(ISession session) : base(session) { }
    }
}
