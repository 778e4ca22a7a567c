using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDDictAndLengthDAO：数据访问
    /// </summary>
    public partial class IHDDictAndLengthDAO : DAOBase
    {
        public IHDDictAndLengthDAO(ISession session) : base(session) { }
    }
}
