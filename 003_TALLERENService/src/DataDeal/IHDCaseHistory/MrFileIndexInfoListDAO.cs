using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrFileIndexInfoListDAO：数据访问
    /// </summary>
    public partial class MrFileIndexInfoListDAO : DAOBase
    {
        public MrFileIndexInfoListDAO(ISession session) : base(session) { }
    }
}
