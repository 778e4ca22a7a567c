using NHibernate;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// IHDOutpPrescStorageDAO：数据访问
    /// </summary>
    public partial class IHDOutpPrescStorageDAO : DAOBase
    {
        public IHDOutpPrescStorageDAO(ISession session) : base(session) { }
    }
}
