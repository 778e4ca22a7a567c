using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillItemClassDictDAO：数据访问
    /// </summary>
    public partial class BillItemClassDictDAO : DAOBase
    {
        public BillItemClassDictDAO(ISession session) : base(session) { }
    }
}
