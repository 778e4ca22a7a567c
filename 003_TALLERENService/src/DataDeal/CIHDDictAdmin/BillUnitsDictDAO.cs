using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillUnitsDictDAO：数据访问
    /// </summary>
    public partial class BillUnitsDictDAO : DAOBase
    {
        public BillUnitsDictDAO(ISession session) : base(session) { }
    }
}
