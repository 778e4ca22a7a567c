using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DosageUnitsDictDAO：数据访问
    /// </summary>
    public partial class DosageUnitsDictDAO : DAOBase
    {
        public DosageUnitsDictDAO(ISession session) : base(session) { }
    }
}
