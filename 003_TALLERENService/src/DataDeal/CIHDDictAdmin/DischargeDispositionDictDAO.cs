using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DischargeDispositionDictDAO：数据访问
    /// </summary>
    public partial class DischargeDispositionDictDAO : DAOBase
    {
        public DischargeDispositionDictDAO(ISession session) : base(session) { }
    }
}
