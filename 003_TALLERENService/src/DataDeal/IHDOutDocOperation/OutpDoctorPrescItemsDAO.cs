using NHibernate;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpDoctorPrescItemsDAO：数据访问
    /// </summary>
    public partial class OutpDoctorPrescItemsDAO : DAOBase
    {
        public OutpDoctorPrescItemsDAO(ISession session) : base(session) { }
    }
}
