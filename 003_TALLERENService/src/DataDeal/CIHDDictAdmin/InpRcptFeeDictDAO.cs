using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InpRcptFeeDictDAO：数据访问
    /// </summary>
    public partial class InpRcptFeeDictDAO : DAOBase
    {
        public InpRcptFeeDictDAO(ISession session) : base(session) { }
    }
}
