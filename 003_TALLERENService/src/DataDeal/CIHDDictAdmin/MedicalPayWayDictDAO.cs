using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MedicalPayWayDictDAO：数据访问
    /// </summary>
    public partial class MedicalPayWayDictDAO : DAOBase
    {
        public MedicalPayWayDictDAO(ISession session) : base(session) { }
    }
}
