using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BzdmVsYbdmDAO：数据访问
    /// </summary>
    public partial class BzdmVsYbdmDAO : DAOBase
    {
        public BzdmVsYbdmDAO(ISession session) : base(session) { }
    }
}
